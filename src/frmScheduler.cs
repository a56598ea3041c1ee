/*
 * Lets the user create, edit or delete the schedule of one job, choosing one time, daily, weekly
 * or monthly recurrence, each with its own panel of controls. The constructor stores the job id,
 * schedule id and connection string, and then calls LoadData. When the schedule id is nonzero,
 * LoadData fills the controls from the stored schedule. btnSave_Click turns the controls back into
 * a SchedulerModel, using comma-separated number lists built by GetSelectedMonths and
 * GetSelectedDays, and hands it to JobController. Failures are logged through ErrorLogController
 * and shown in a message box, and the form stays open.
 */
using System;
using System.Windows.Forms;


namespace RunSnap
{
    public partial class frmScheduler : Form
    {
        /// <summary>
        /// Passed unchanged to every JobController and ErrorLogController this form creates.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Identifies the job the schedule belongs to; it is copied into the saved model and used
        /// for loading and deleting.
        /// </summary>
        private int _jobId;
        /// <summary>
        /// Zero means a new schedule: LoadData then skips the database and only hides the panels.
        /// Any other value puts the form in edit mode.
        /// </summary>
        private int _scheduleId;
        public frmScheduler(int jobId, string connectionString, int scheduleId)
        {
            // InitializeComponent must run first, because LoadData writes to the controls it
            // creates. The fields are set before LoadData because it reads them.
            InitializeComponent();
            _jobId = jobId;
            _scheduleId = scheduleId;
            _connectionString = connectionString;
            LoadData();
        }

        /// <summary>
        /// None of the four radio handlers checks its own button's Checked value, so each one runs
        /// both when its button is checked and when it is cleared. The panel visibility that
        /// remains is set by whichever handler runs last.
        /// </summary>
        private void rbOneTime_CheckedChanged(object sender, EventArgs e)
        {
            panelDaily.Visible = false;
            panelMonthly.Visible = false;
            panelWeekly.Visible = false;
        }

        private void rbDaily_CheckedChanged(object sender, EventArgs e)
        {
            panelDaily.Visible = true;
            panelMonthly.Visible = false;
            panelWeekly.Visible = false;
            // Resets the interval to 1 every time this handler runs. When a schedule is loaded,
            // LoadData therefore checks the radio button first and writes the stored interval
            // after it, so the stored value is not overwritten.
            txtRecureDaily.Text = "1";
        }

        private void rbWeekly_CheckedChanged(object sender, EventArgs e)
        {
            panelDaily.Visible = false;
            panelMonthly.Visible = false;
            panelWeekly.Visible = true;
            // Resets the interval to 1 in the same way as the daily handler, so LoadData writes
            // the stored week interval only after checking rbWeekly.
            txtRecureWeekly.Text = "1";
        }

        /// <summary>
        /// Unlike the daily and weekly handlers, this one leaves the month and day checkboxes as
        /// they were.
        /// </summary>
        private void rbMonthly_CheckedChanged(object sender, EventArgs e)
        {
            panelDaily.Visible = false;
            panelMonthly.Visible = true;
            panelWeekly.Visible = false;
        }

        /// <summary>
        /// Builds a SchedulerModel from the controls and saves it. The form closes only if the save
        /// succeeds. Fields that the chosen recurrence does not use are set to "0".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var model = new SchedulerModel();
                model.JobID = _jobId;
                model.ScheduleId = _scheduleId;
                // Each start and end point is split across two pickers. The date comes from the
                // date picker's Date and the time from the time picker's TimeOfDay, so the date
                // part of the time picker is ignored.
                model.StartDate = dtSettingsStartDate.Value.Date;
                model.EndDate = dtExpireDate.Value.Date;
                model.EventStart = dtSettingsStartTime.Value.TimeOfDay;
                model.EventEnd = dtExpireTime.Value.TimeOfDay;

                // The branches are tested in the order one time, daily, weekly, monthly. If no
                // radio button is checked, the recurrence fields are left at the values
                // SchedulerModel gives them.
                if (rbOneTime.Checked)
                {
                    model.RecurringStep = "Once";
                    model.DayOfWeek = "0";
                    model.DaysToWait = "0";
                    model.Month = "0";
                    model.WeeksToWait = "0";
                    model.RepeatEveryHour = "0";
                    model.DayOfMonth = "0";
                    model.Minutes = "0";
                }
                else if (rbDaily.Checked)
                {
                    model.RecurringStep = "Daily";
                    // The text is stored as typed, with no conversion to a number.
                    model.DaysToWait = txtRecureDaily.Text;
                    model.DayOfWeek = "0";
                    model.Month = "0";
                    model.WeeksToWait = "0";
                    model.RepeatEveryHour = "0";
                    model.DayOfMonth = "0";
                    model.Minutes = "0";
                }
                else if (rbWeekly.Checked)
                {
                    model.RecurringStep = "Weekly";
                    // Days of the week are numbered from Monday = 1 to Sunday = 7, and the list is
                    // always built in that order. For example, ticking Friday and Monday gives
                    // "1,5," and then "1,5" once the trailing comma is removed. With no day ticked
                    // the result is an empty string.
                    string selectedDays = string.Empty;
                    if (cbMonday.Checked)
                    {
                        selectedDays += "1,";
                    }
                    if (cbTuesday.Checked)
                    {
                        selectedDays += "2,";
                    }
                    if (cbWednesday.Checked)
                    {
                        selectedDays += "3,";
                    }
                    if (cbThursday.Checked)
                    {
                        selectedDays += "4,";
                    }
                    if (cbFriday.Checked)
                    {
                        selectedDays += "5,";
                    }
                    if (cbSaturday.Checked)
                    {
                        selectedDays += "6,";
                    }
                    if (cbSunday.Checked)
                    {
                        selectedDays += "7,";
                    }
                    // A trailing comma is present only when at least one day was added, so an
                    // empty list stays empty.
                    if (selectedDays.EndsWith(","))
                    {
                        selectedDays = selectedDays.TrimEnd(',');
                    }
                    model.DayOfWeek = selectedDays;
                    model.WeeksToWait = txtRecureWeekly.Text;
                    model.DaysToWait = "0";
                    model.Month = "0";
                    model.RepeatEveryHour = "0";
                    model.DayOfMonth = "0";
                    model.Minutes = "0";
                }
                else if (rbMonthly.Checked)
                {
                    model.RecurringStep = "Monthly";
                    // GetSelectedMonths and GetSelectedDays return comma-separated numbers in
                    // ascending order, for example "1,6,12".
                    model.Month = GetSelectedMonths();
                    // In monthly mode the selected days are written to both DaysToWait and
                    // DayOfMonth. LoadData reads the days back from DaysToWait only.
                    model.DaysToWait = GetSelectedDays();
                    model.DayOfWeek = "0";
                    model.WeeksToWait = "0";
                    model.RepeatEveryHour = "0";
                    model.DayOfMonth = GetSelectedDays();
                    model.Minutes = "0";
                }

                // A new JobController is created for each save, using the stored connection
                // string.
                var jobController = new JobController(_connectionString);
                jobController.SaveScheduledJob(model);
                Close();
            }
            catch (Exception ex)
            {
                // Makes sure the error log table exists before writing to it. The delete and load
                // handlers call InsertErrorLog without this check.
                var errorLogController = new ErrorLogController(_connectionString);
                if (!errorLogController.CheckIfApplicationLogTableExists())
                {
                    errorLogController.CreateErrorLogTable();
                }
                errorLogController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }      

        /// <summary>
        /// Copies the "Select All Months" state to all twelve month boxes. Clearing it therefore
        /// clears every month, including ones ticked one by one. Ticking single months never
        /// changes this box.
        /// </summary>
        private void cbMonthAll_CheckedChanged(object sender, EventArgs e)
        {
            cbMonth1.Checked = cbMonthAll.Checked;
            cbMonth2.Checked = cbMonthAll.Checked;
            cbMonth3.Checked = cbMonthAll.Checked;
            cbMonth4.Checked = cbMonthAll.Checked;
            cbMonth5.Checked = cbMonthAll.Checked;
            cbMonth6.Checked = cbMonthAll.Checked;
            cbMonth7.Checked = cbMonthAll.Checked;
            cbMonth8.Checked = cbMonthAll.Checked;
            cbMonth9.Checked = cbMonthAll.Checked;
            cbMonth10.Checked = cbMonthAll.Checked;
            cbMonth11.Checked = cbMonthAll.Checked;
            cbMonth12.Checked = cbMonthAll.Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs only after the user answers Yes. On success it removes the schedule identified by
        /// both ids and closes the form; on failure the form stays open.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to delete selected job?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    var jobController = new JobController(_connectionString);
                    // The button is visible only in edit mode, so _scheduleId here is the id that
                    // was loaded.
                    jobController.DeleteScheduledJob(_jobId, _scheduleId);
                    Close();
                }
                catch (Exception ex)
                {
                    var errorLogController = new ErrorLogController(_connectionString);
                    errorLogController.InsertErrorLog(ex);
                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                }
            }
        }

        /// <summary>
        /// Fills the controls for an existing schedule, changes the header and shows the Delete
        /// button. Any failure is logged and shown, and the controls keep whatever values were set
        /// before the exception.
        /// </summary>
        private void LoadData()
        {
            if (_scheduleId != 0)
            {
                try
                {
                    lblHeader.Text = "Edit Selected Job";
                    btnDelete.Visible = true;
                    var jobController = new JobController(_connectionString);
                    var model = jobController.GetScheduledJob(_jobId, _scheduleId);
                    // Joins the stored date with the stored time of day, so each time picker gets
                    // a full DateTime. For example, a StartDate of 5 March with an EventStart of
                    // 14:30:00 gives 5 March 14:30:00.
                    DateTime startDt = new DateTime(model.StartDate.Year, model.StartDate.Month, model.StartDate.Day, model.EventStart.Hours, model.EventStart.Minutes, model.EventStart.Seconds);
                    DateTime endDt = new DateTime(model.EndDate.Year, model.EndDate.Month, model.EndDate.Day, model.EventEnd.Hours, model.EventEnd.Minutes, model.EventEnd.Seconds);
                    // The date pickers receive the stored dates and the time pickers receive the
                    // combined values. btnSave_Click splits them apart again in the same way.
                    dtSettingsStartDate.Value = model.StartDate;
                    dtSettingsStartTime.Value = startDt;
                    dtExpireDate.Value = model.EndDate;
                    dtExpireTime.Value = endDt;

                    // The stored RecurringStep strings must be exactly "Once", "Daily", "Weekly"
                    // or "Monthly", the same strings btnSave_Click writes. Any other value hides
                    // every panel.
                    switch (model.RecurringStep)
                    {
                        // rbOneTime is already checked by the designer, so only the panels need
                        // hiding here.
                        case "Once":
                            panelDaily.Visible = false;
                            panelWeekly.Visible = false;
                            panelMonthly.Visible = false;
                            break;
                        case "Daily":
                            // Checking the radio button runs its handler, which sets the text to
                            // "1". The stored interval written on the next line replaces it.
                            rbDaily.Checked = true;
                            txtRecureDaily.Text = model.DaysToWait;
                            panelDaily.Visible = true;
                            panelWeekly.Visible = false;
                            panelMonthly.Visible = false;
                            break;
                        case "Weekly":
                            rbWeekly.Checked = true;
                            txtRecureWeekly.Text = model.WeeksToWait;
                            // Tokens are trimmed, so "1, 5" still ticks Monday and Friday. Tokens
                            // other than 1 to 7, such as the "0" used by other modes, tick
                            // nothing.
                            string[] weeksSelection = model.DayOfWeek.Split(',');
                            for (int i = 0; i < weeksSelection.Length; i++)
                            {
                                switch (weeksSelection[i].Trim())
                                {
                                    case "1":
                                        cbMonday.Checked = true;
                                        break;
                                    case "2":
                                        cbTuesday.Checked = true;
                                        break;
                                    case "3":
                                        cbWednesday.Checked = true;
                                        break;
                                    case "4":
                                        cbThursday.Checked = true;
                                        break;
                                    case "5":
                                        cbFriday.Checked = true;
                                        break;
                                    case "6":
                                        cbSaturday.Checked = true;
                                        break;
                                    case "7":
                                        cbSunday.Checked = true;
                                        break;
                                }
                            }
                            panelDaily.Visible = false;
                            panelWeekly.Visible = true;
                            panelMonthly.Visible = false;
                            break;
                        case "Monthly":
                            rbMonthly.Checked = true;
                            // Splits the stored month list and ticks each listed month. The tokens
                            // are trimmed before they are compared.
                            string[] months = model.Month.Split(',');
                            for (int i = 0; i < months.Length; i++)
                            {
                                switch (months[i].Trim())
                                {
                                    case "1":
                                        cbMonth1.Checked = true;
                                        break;
                                    case "2":
                                        cbMonth2.Checked = true;
                                        break;
                                    case "3":
                                        cbMonth3.Checked = true;
                                        break;
                                    case "4":
                                        cbMonth4.Checked = true;
                                        break;
                                    case "5":
                                        cbMonth5.Checked = true;
                                        break;
                                    case "6":
                                        cbMonth6.Checked = true;
                                        break;
                                    case "7":
                                        cbMonth7.Checked = true;
                                        break;
                                    case "8":
                                        cbMonth8.Checked = true;
                                        break;
                                    case "9":
                                        cbMonth9.Checked = true;
                                        break;
                                    case "10":
                                        cbMonth10.Checked = true;
                                        break;
                                    case "11":
                                        cbMonth11.Checked = true;
                                        break;
                                    case "12":
                                        cbMonth12.Checked = true;
                                        break;
                                    // Any token that is not a month number ticks all twelve
                                    // months. An empty month list splits into one empty token, so
                                    // it also ticks every month.
                                    default:
                                        cbMonth1.Checked = true;
                                        cbMonth2.Checked = true;
                                        cbMonth3.Checked = true;
                                        cbMonth4.Checked = true;
                                        cbMonth5.Checked = true;
                                        cbMonth6.Checked = true;
                                        cbMonth7.Checked = true;
                                        cbMonth8.Checked = true;
                                        cbMonth9.Checked = true;
                                        cbMonth10.Checked = true;
                                        cbMonth11.Checked = true;
                                        cbMonth12.Checked = true;
                                        break;
                                }
                            }
                            // Days are read from DaysToWait, which btnSave_Click fills in monthly
                            // mode. These tokens are not trimmed, so "5" ticks day 5 but " 5"
                            // ticks nothing. Tokens outside 1 to 31 are ignored.
                            string[] specificDays = model.DaysToWait.Split(',');
                            foreach (string day in specificDays)
                            {
                                switch (day)
                                {
                                    case "1":
                                        cbDay1.Checked = true;
                                        break;
                                    case "2":
                                        cbDay2.Checked = true;
                                        break;
                                    case "3":
                                        cbDay3.Checked = true;
                                        break;
                                    case "4":
                                        cbDay4.Checked = true;
                                        break;
                                    case "5":
                                        cbDay5.Checked = true;
                                        break;
                                    case "6":
                                        cbDay6.Checked = true;
                                        break;
                                    case "7":
                                        cbDay7.Checked = true;
                                        break;
                                    case "8":
                                        cbDay8.Checked = true;
                                        break;
                                    case "9":
                                        cbDay9.Checked = true;
                                        break;
                                    case "10":
                                        cbDay10.Checked = true;
                                        break;
                                    case "11":
                                        cbDay11.Checked = true;
                                        break;
                                    case "12":
                                        cbDay12.Checked = true;
                                        break;
                                    case "13":
                                        cbDay13.Checked = true;
                                        break;
                                    case "14":
                                        cbDay14.Checked = true;
                                        break;
                                    case "15":
                                        cbDay15.Checked = true;
                                        break;
                                    case "16":
                                        cbDay16.Checked = true;
                                        break;
                                    case "17":
                                        cbDay17.Checked = true;
                                        break;
                                    case "18":
                                        cbDay18.Checked = true;
                                        break;
                                    case "19":
                                        cbDay19.Checked = true;
                                        break;
                                    case "20":
                                        cbDay20.Checked = true;
                                        break;
                                    case "21":
                                        cbDay21.Checked = true;
                                        break;
                                    case "22":
                                        cbDay22.Checked = true;
                                        break;
                                    case "23":
                                        cbDay23.Checked = true;
                                        break;
                                    case "24":
                                        cbDay24.Checked = true;
                                        break;
                                    case "25":
                                        cbDay25.Checked = true;
                                        break;
                                    case "26":
                                        cbDay26.Checked = true;
                                        break;
                                    case "27":
                                        cbDay27.Checked = true;
                                        break;
                                    case "28":
                                        cbDay28.Checked = true;
                                        break;
                                    case "29":
                                        cbDay29.Checked = true;
                                        break;
                                    case "30":
                                        cbDay30.Checked = true;
                                        break;
                                    case "31":
                                        cbDay31.Checked = true;
                                        break;
                                }
                            }
                            // Visibility is set explicitly after the checkbox updates, so it does
                            // not depend on the order of the radio handlers.
                            panelDaily.Visible = false;
                            panelWeekly.Visible = false;
                            panelMonthly.Visible = true;
                            break;
                        default:
                            panelDaily.Visible = false;
                            panelWeekly.Visible = false;
                            panelMonthly.Visible = false;
                            break;
                    }                    
                }                
                catch (Exception ex)
                {
                    var errorLogController = new ErrorLogController(_connectionString);
                    errorLogController.InsertErrorLog(ex);
                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A new schedule starts on "One time", the designer's default, so no recurrence
                // panel is shown.
                panelDaily.Visible = false;
                panelWeekly.Visible = false;
                panelMonthly.Visible = false;
            }
        }

        /// <summary>
        /// Appends "n," for each ticked month from January (1) to December (12), then removes the
        /// trailing comma. If no month is ticked it returns an empty string.
        /// </summary>
        private string GetSelectedMonths()
        {
            string selectedMonths = string.Empty;
            if (cbMonth1.Checked) selectedMonths += "1,";
            if (cbMonth2.Checked) selectedMonths += "2,";
            if (cbMonth3.Checked) selectedMonths += "3,";
            if (cbMonth4.Checked) selectedMonths += "4,";
            if (cbMonth5.Checked) selectedMonths += "5,";
            if (cbMonth6.Checked) selectedMonths += "6,";
            if (cbMonth7.Checked) selectedMonths += "7,";
            if (cbMonth8.Checked) selectedMonths += "8,";
            if (cbMonth9.Checked) selectedMonths += "9,";
            if (cbMonth10.Checked) selectedMonths += "10,";
            if (cbMonth11.Checked) selectedMonths += "11,";
            if (cbMonth12.Checked) selectedMonths += "12,";
            if (selectedMonths.EndsWith(","))
            {
                selectedMonths = selectedMonths.TrimEnd(',');
            }
            return selectedMonths;
        }

        /// <summary>
        /// Appends "n," for each ticked day from 1 to 31 in ascending order, then removes the
        /// trailing comma. For example, days 1 and 15 give "1,15". It does not check which days
        /// exist in the selected months.
        /// </summary>
        private string GetSelectedDays()
        {
            string selectedDays = string.Empty;
            if (cbDay1.Checked) selectedDays += "1,";
            if (cbDay2.Checked) selectedDays += "2,";
            if (cbDay3.Checked) selectedDays += "3,";
            if (cbDay4.Checked) selectedDays += "4,";
            if (cbDay5.Checked) selectedDays += "5,";
            if (cbDay6.Checked) selectedDays += "6,";
            if (cbDay7.Checked) selectedDays += "7,";
            if (cbDay8.Checked) selectedDays += "8,";
            if (cbDay9.Checked) selectedDays += "9,";
            if (cbDay10.Checked) selectedDays += "10,";
            if (cbDay11.Checked) selectedDays += "11,";
            if (cbDay12.Checked) selectedDays += "12,";
            if (cbDay13.Checked) selectedDays += "13,";
            if (cbDay14.Checked) selectedDays += "14,";
            if (cbDay15.Checked) selectedDays += "15,";
            if (cbDay16.Checked) selectedDays += "16,";
            if (cbDay17.Checked) selectedDays += "17,";
            if (cbDay18.Checked) selectedDays += "18,";
            if (cbDay19.Checked) selectedDays += "19,";
            if (cbDay20.Checked) selectedDays += "20,";
            if (cbDay21.Checked) selectedDays += "21,";
            if (cbDay22.Checked) selectedDays += "22,";
            if (cbDay23.Checked) selectedDays += "23,";
            if (cbDay24.Checked) selectedDays += "24,";
            if (cbDay25.Checked) selectedDays += "25,";
            if (cbDay26.Checked) selectedDays += "26,";
            if (cbDay27.Checked) selectedDays += "27,";
            if (cbDay28.Checked) selectedDays += "28,";
            if (cbDay29.Checked) selectedDays += "29,";
            if (cbDay30.Checked) selectedDays += "30,";
            if (cbDay31.Checked) selectedDays += "31,";
            // The comma is trimmed only when at least one day was added, so a selection with no
            // days gives an empty string.
            if (selectedDays.EndsWith(","))
            {
                selectedDays = selectedDays.TrimEnd(',');
            }
            return selectedDays;
        }
    }
}
