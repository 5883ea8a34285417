namespace PrilaRen.Models
{
    public enum DocumentActionOperation
    {
        Resend = 0,
        Cancel
    }
}
