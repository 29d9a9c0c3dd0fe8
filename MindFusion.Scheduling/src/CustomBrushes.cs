/*
 * Holds two optional brushes, primary and secondary, both null until set, where null means not
 * set. ShouldSerialize and Reset act on both together, and each property also has its own
 * ShouldSerialize/Reset pair, which follows the .NET component-model naming pattern that designers
 * and serializers find by reflection.
 */
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;

using MindFusion.Drawing;

namespace MindFusion.Scheduling
{
	public class CustomBrushes
	{
		private MindFusion.Drawing.Brush _primaryBrush;
		private MindFusion.Drawing.Brush _secondaryBrush;

		public CustomBrushes()
		{
			_primaryBrush = null;
			_secondaryBrush = null;
		}

        /// <summary>
        /// True when at least one brush is set, so an owner can skip writing this object when both
        /// are null.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return _primaryBrush != null || _secondaryBrush != null;
        }

        /// <summary>
        /// Clears both brushes at once, which puts the object back in the state the constructor
        /// creates.
        /// </summary>
        internal void Reset()
        {
            _primaryBrush = null;
            _secondaryBrush = null;
        }

		public MindFusion.Drawing.Brush PrimaryBrush
		{
			get { return _primaryBrush; }
			set { _primaryBrush = value; }
        }
        private bool ShouldSerializePrimaryBrush()
        {
            return _primaryBrush != null;
        }

        private void ResetPrimaryBrush()
        {
            _primaryBrush = null;
        }

		public MindFusion.Drawing.Brush SecondaryBrush
		{
			get { return _secondaryBrush; }
			set { _secondaryBrush = value; }
        }

        private bool ShouldSerializeSecondaryBrush()
        {
            return _secondaryBrush != null;
        }

        private void ResetSecondaryBrush()
        {
            _secondaryBrush = null;
        }
	}
}
