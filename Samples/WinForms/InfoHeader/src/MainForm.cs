/*
 * Draws a formatted note inside each timetable info header cell and shows the same note as a
 * tooltip, with a button that switches the header on and off. Load parses four marked-up strings
 * into styled text objects, one per contact and date, so they must be set up before the calendar
 * draws or shows tooltips. The draw handler and the tooltip handler pick a note with the same
 * date-and-contact match, so both need changing together when notes are added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using MindFusion.Text;

namespace MindFusion.Scheduling.WinForms.Samples.CS.InfoHeader {
    public partial class MainForm : BaseForm {
        /// <summary>
        /// Each note is keyed by a contact name and one of the two timetable dates set in the
        /// designer; the field name states which pair.
        /// </summary>
        private MindFusion.Text.StyledText contact1NoteMay8 = new MindFusion.Text.StyledText();
        private MindFusion.Text.StyledText contact2NoteMay8 = new MindFusion.Text.StyledText();
        private MindFusion.Text.StyledText contact1NoteMay9 = new MindFusion.Text.StyledText();
        private MindFusion.Text.StyledText contact2NoteMay9 = new MindFusion.Text.StyledText();
        private MindFusion.Text.Layout noteLayout = new MindFusion.Text.Layout();
        private System.Drawing.Font noteFont = new System.Drawing.Font("Tahoma", 8.0f);

        public MainForm() {
            InitializeComponent();
        }
    
        private void MainForm_Load(object sender, EventArgs e) {
            // The form's graphics, wrapped for the text library, is passed with noteFont to each
            // Setup call and disposed only after all four notes are set up.
            MindFusion.Drawing.GraphicsEx graphics = new MindFusion.Drawing.GraphicsEx(CreateGraphics());

            contact1NoteMay8.Setup("This is a <b>formatted</b> string.", graphics, noteFont);
            contact2NoteMay8.Setup("This is <color=#009900>another</color> formatted string.", graphics, noteFont);
            contact1NoteMay9.Setup("<i>Info message</i>.", graphics, noteFont);
            contact2NoteMay9.Setup("This is <color=#ff0000><u>important</u></color>.", graphics, noteFont);

            graphics.Dispose();
        }

        // Draws formatted info text in calendar rectangle
        private void Calendar_Draw(object sender, DrawEventArgs e) {
            // Only the info header element is custom-drawn here; every other element the calendar
            // raises Draw for is ignored.
            if (e.Element == MindFusion.Scheduling.WinForms.CustomDrawElements.TimetableInfoHeader) {
                Rectangle drawRect = e.Bounds;
                // Shrinking by one keeps the right and bottom edges of the outline inside the
                // bounds, since DrawRectangle covers width plus one pixels; inflating by -1 then
                // insets every side. Example: bounds (0,0,100,20) become (1,1,97,17).
                drawRect.Width = drawRect.Width - 1;
                drawRect.Height = drawRect.Height - 1;
                drawRect.Inflate(-1, -1);
                e.Graphics.DrawRectangle(Pens.Yellow, drawRect);

                RectangleF dest = new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                LayoutOptions options = new LayoutOptions();
                options.Alignment = StringAlignment.Near;
                options.LineAlignment = StringAlignment.Near;

                MindFusion.Text.Text text = null;
                // Comparing only the date part ignores any time of day in the cell's date.
                if (e.Date.Date == new System.DateTime(2007, 5, 8)) {
                    if (e.Resource.Name == "contact1") {
                        text = contact1NoteMay8;
                    }
                    if (e.Resource.Name == "contact2") {
                        text = contact2NoteMay8;
                    }
                }
                else if (e.Date.Date == new System.DateTime(2007, 5, 9)) {
                    if (e.Resource.Name == "contact1") {
                        text = contact1NoteMay9;
                    }
                    if (e.Resource.Name == "contact2") {
                        text = contact2NoteMay9;
                    }
                }
                // Cells with no matching date and contact keep just the yellow frame and get no
                // text.
                if (text == null) {
                    return;
                }

                // noteLayout is shared by all cells, so each layout must be drawn before the next
                // cell's layout.
                noteLayout.LayoutInRectangle(text, dest, options, e.Graphics, noteFont);
                // The layout is already placed in dest, so it is drawn at offset zero; RenderText
                // receives each text string with its rectangle and draws it in black at that
                // rectangle's top-left corner.
                noteLayout.Draw(0.0f, 0.0f, new RenderTextCallback(RenderText), new DrawTextHint(e.Graphics, noteFont, Brushes.Black, StringFormat.GenericDefault, true));
            }
        }

        private void RenderText(string text, RectangleF dest, DrawTextHint hint) {
            hint.Graphics.DrawString(text, hint.Font, hint.Brush, dest.X, dest.Y);
        }

        // Supports tooltips for the formatted info text
        private void Calendar_TooltipDisplaying(object sender, TooltipEventArgs e) {
            if (e.Element == CalendarElement.TimetableInfoHeader) {
                MindFusion.Text.Text text = null;
                if (e.Time.Date == new System.DateTime(2007, 5, 8)) {
                    if (e.Resource.Name == "contact1") {
                        text = contact1NoteMay8;
                    }
                    if (e.Resource.Name == "contact2") {
                        text = contact2NoteMay8;
                    }
                }
                else if (e.Time.Date == new System.DateTime(2007, 5, 9)) {
                    if (e.Resource.Name == "contact1") {
                        text = contact1NoteMay9;
                    }
                    if (e.Resource.Name == "contact2") {
                        text = contact2NoteMay9;
                    }
                }

                if (text == null) {
                    return;
                }

                // The tooltip shows the note's plain text rather than its markup.
                e.Tooltip = text.PlainText;
            }
        }

        // Toggles visibility of the info header
        private void _btnToggle_Click(object sender, EventArgs e) {
            // Any value other than Enabled, not only Disabled, switches the header back on.
            if (calendar.TimetableSettings.ShowInfoHeader == State.Enabled) {
                calendar.TimetableSettings.ShowInfoHeader = State.Disabled;
            }
            else {
                calendar.TimetableSettings.ShowInfoHeader = State.Enabled;
            }
        }
    }
}
