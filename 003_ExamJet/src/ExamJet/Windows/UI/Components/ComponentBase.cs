/*
 * Sets each associated control's Enabled flag to whether its owning CheckBoxEx or RadioButtonEx is
 * both checked and enabled. It then recurses into any associated control that is itself a
 * CheckBoxEx or RadioButtonEx with its own AssociatedControls, so an unchecked or disabled owner
 * disables the whole chain below it. Other parent types leave Enabled unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace ExamJet.Windows.UI.Components
{
    public class ComponentBase
    {
        public static void UpdateAssociatedControls(IEnumerable<Control> children, Control parent)
        {
            // Enable\Disable childen and associated objects
            foreach (Control c in children)
            {
                // Enable or disable child based on Parent Checked and Enabled.
                if (parent is CheckBoxEx)
                {
                    // Example: a parent that is checked but disabled gives true && false, so the
                    // child is disabled.
                    c.Enabled = ((CheckBoxEx)parent).Checked && parent.Enabled;
                }
                else if (parent is RadioButtonEx)
                    c.Enabled = ((RadioButtonEx)parent).Checked && parent.Enabled;

                if (c is CheckBoxEx)
                    if (((CheckBoxEx)c).AssociatedControls != null) 
                           UpdateAssociatedControls(((CheckBoxEx)c).AssociatedControls, c);
                 
                if (c is RadioButtonEx)
                    if (((RadioButtonEx)c).AssociatedControls != null)
                        UpdateAssociatedControls(((RadioButtonEx)c).AssociatedControls, c);
            
            }
        }
    }
}
