namespace Orchid.RevitProject.Schedules
{
    /// <summary>
    /// What the footer of a schedule group shows.
    /// </summary>
    public enum ScheduleFooter { TitleCountAndTotals, TitleAndTotals, CountAndTotals, TotalsOnly }
}
