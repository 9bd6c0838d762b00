namespace BloggerAutoPosterService.Engine.Models
{
    /// <summary>
    /// One news entry. Nothing in this program reads or sets a member of it yet.
    /// </summary>
    public class NewsRecord
    {
    }
}
