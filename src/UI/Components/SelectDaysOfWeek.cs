/*
 * Shows seven day check boxes on one of two pages of a tab control whose tab headers are hidden: a
 * two-row layout on page 0 and a compact single row on page 1. Assigning a DaysOfWeekSelector
 * captions the boxes on both pages from its name table, binds each box's Checked to the selector
 * property named after its day, and then picks the page from ShortestDayNames.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class SelectDaysOfWeek : Alias.CoreControl
    {
        public SelectDaysOfWeek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the compact page (index 1) is shown; with the tab headers hidden, users cannot
        /// switch pages themselves.
        /// </summary>
        public bool UseShortPanel
        {
            get { return daySelector.SelectedTabPageIndex == 1; }
            set { daySelector.SelectedTabPageIndex = value ? 1 : 0; }
        }

        private DaysOfWeekSelector daysOfWeekSelector;

        [Browsable(false), DefaultValue(null)]
        public DaysOfWeekSelector DaysOfWeekSelector
        {
            get { return daysOfWeekSelector; }
            set
            {
                // Reassigning the same instance does nothing; assigning null stores it but leaves
                // the existing captions, bindings and page as they were.
                if (!object.ReferenceEquals(daysOfWeekSelector, value))
                {
                    daysOfWeekSelector = value;
                    if (daysOfWeekSelector != null)
                    {
                        Hashtable daysOfWeekNames = daysOfWeekSelector.DaysOfWeekHash;
                        foreach (Control ctrl in daySelector.Controls)
                        {
                            foreach (Control checkBox in ctrl.Controls)
                            {
                                if (checkBox is Alias.CheckBox)
                                {
                                    // The control name is the key: "shortMonday" loses its prefix
                                    // and becomes "Monday", so both boxes for a day get the same
                                    // caption and bind to the same property.
                                    string dayName = checkBox.Name;
                                    // заменим отбрасываемые префиксы
                                    if (dayName.Substring(0, "short".Length) == "short")
                                        dayName = dayName.Substring("short".Length, dayName.Length - "short".Length);

                                    // A box whose day name is not a key in the table keeps its
                                    // empty caption and stays unbound.
                                    if (daysOfWeekNames.ContainsKey(dayName))
                                    {
                                        checkBox.Text = daysOfWeekNames[dayName].ToString();
                                        BindingUtils.Bind(checkBox, "Checked", daysOfWeekSelector, dayName);
                                    }
                                }
                            }
                        }

                        // установим вывод названий дней недели в зависимости от свойства ShortestDayNames
                        daySelector.SelectedTabPageIndex = daysOfWeekSelector.ShortestDayNames ? 1 : 0;
                    }
                }
            }
        }
    }
}
