namespace ZalriTec
{
    /// <summary>
    /// KillForegroundForm for the background tasks, listed in the stored task order
    /// (LoadProgForm.StoredOrder).
    /// </summary>
    public class KillTasksForm : KillForegroundForm
    {
        public KillTasksForm() : base(true)
        {
        }
    }
}
