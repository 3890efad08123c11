/*
 * Lets the user pick how databases are selected, using six radio buttons and two edit boxes, one
 * for a wildcard mask and one for a regular expression. The constructor gathers the buttons into
 * typeButton in the order rb1 to rb6, and the DataSource setter then fills them in that order from
 * the list's selection types. Checking a button stores its tagged type in databasesList and
 * refreshes both boxes. The click handlers and CheckedChanged all expect DataSource to have been
 * set first.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class SelectSelectedType : Quest.MaintenancePlan.UI.Components.Alias.CoreControl
    {
        #region Instance Constructors

        public SelectSelectedType()
        {
            InitializeComponent();

            typeButton[0] = rb1;
            typeButton[1] = rb2;
            typeButton[2] = rb3;
            typeButton[3] = rb4;
            typeButton[4] = rb5;
            typeButton[5] = rb6;
            
            refresh[0] = txtIncludeRegex;
            refresh[1] = txtIncludeWildcard;

            txtIncludeRegex.ButtonClick += new System.EventHandler(RegexClick);
            txtIncludeWildcard.ButtonClick += new System.EventHandler(WildcardClick);
        }

        #endregion//Instance Constructors

        #region Instance Methods

        private void CheckedChanged(object sender, System.EventArgs e)
        {
            Quest.MaintenancePlan.UI.Components.Alias.RadioButton button = sender as Quest.MaintenancePlan.UI.Components.Alias.RadioButton;

            // CheckedChanged also fires on the button being cleared; only the newly checked one is
            // acted on.
            if (!object.ReferenceEquals(button, null) && button.Checked)
            {
                databasesList.DatabaseSelectionType = (Quest.MaintenancePlan.Interfaces.Enumerations.DatabaseSelectionType)button.Tag;
                BindingUtils.SafeReadValue(refresh, "Enabled");

                switch (databasesList.DatabaseSelectionType)
                {
                    // Switching to list or regex mode while no mask exists yet opens the matching
                    // editor straight away.
                    case Quest.MaintenancePlan.Interfaces.Enumerations.DatabaseSelectionType.ByListOfBD:
                        {
                            if (string.IsNullOrEmpty(databasesList.IncludeMaskCaption) == true)
                            {
                                WildcardClick(sender, e);
                            }
                        }
                        break;

                    case Quest.MaintenancePlan.Interfaces.Enumerations.DatabaseSelectionType.ByRegEx:
                        {
                            if (string.IsNullOrEmpty(databasesList.IncludeRegexCaption) == true)
                            {
                                RegexClick(sender, e);
                            }
                        }
                        break;
                }//SWITCH
            }
        }

        private void WildcardClick(object sender, System.EventArgs e)
        {
            if (databasesList.EditWildcard(WildcardSelectedType.IncludeWildcard) == true)
            {
                // Assigns the current type again so the setter runs once more after the mask has
                // changed; the value itself stays the same.
                databasesList.DatabaseSelectionType = databasesList.DatabaseSelectionType;

                // The box's bound Text is reread from the list only after a confirmed edit.
                BindingUtils.SafeReadValue(this.txtIncludeWildcard, "Text");
            }
        }

        private void RegexClick(object sender, System.EventArgs e)
        {
            if (databasesList.EditWildcard(WildcardSelectedType.IncludeRegex) == true)
            {
                databasesList.DatabaseSelectionType = databasesList.DatabaseSelectionType;

                BindingUtils.SafeReadValue(this.txtIncludeRegex, "Text");
            }
        }
        #endregion//Instance Methods
    }
}
