using DevExpress.XtraEditors;

namespace GaldeLia.Controls
{
    /// <summary>
    /// Class that overrides the OnKeyDown function for DevExpress button to
    /// not allow a user to presss Space button.
    /// </summary>
    public sealed class SimpleButton : DevExpress.XtraEditors.SimpleButton
    {
        /// <summary>
        /// OverriddenMethod to block a Space keydown.
        /// </summary>
        /// <param name="e">Keydown event.</param>
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Space is ignored, so only Enter or a mouse click can press this button from the
            // keyboard or pointer. All other keys are passed through unchanged.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                // do nothing
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
    }
}
