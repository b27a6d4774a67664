/*
 * Empty class with only a parameterless constructor and no data.
 */
namespace Feature.Cases.Comments.ViewModels
{
    public class NewEmailMessage
    {
        public NewEmailMessage()
        {
        }
    }
}
