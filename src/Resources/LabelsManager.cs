/*
 * Holds one Labels instance behind a settable property.
 */
namespace DarkNote.Resources
{
    public class LabelsManager
    {
        public Labels Labels { get; set; }

        public LabelsManager()
        {
            Labels = new Labels();
        }
    }
}
