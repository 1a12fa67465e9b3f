using System;
using System.Windows.Forms;

namespace AVFunnySpace
{
    /// <summary>
    /// Item of the control's context menus
    /// </summary>
    public class CustomToolStripMenuItem : ToolStripMenuItem
    {
    }
}
