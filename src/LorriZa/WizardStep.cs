/*
 * Holds a wizard step's name, description and tab name, set once by the constructor, plus an
 * IsValidated flag that starts false.
 */
using System.Windows.Forms;

namespace LorriZa
{
    public class WizardStep
    {
        public bool IsValidated;

        public string Name = "";

        public string Description = "";

        public string TabName = "";

        public WizardStep(string Name_, string Description_, string TabName_)
        {
            Name = Name_;
            Description = Description_;
            TabName = TabName_;
        }
    }
}
