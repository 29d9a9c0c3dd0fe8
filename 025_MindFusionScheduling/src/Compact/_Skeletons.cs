// TEMPORARY skeletons, to be replaced by the real cells (one file each).
using System;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
}
