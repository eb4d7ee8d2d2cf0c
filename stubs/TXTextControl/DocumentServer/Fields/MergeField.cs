// Stand-in for the TX Text Control word-processor library (not available here): the merge field
// the project inserts, an adapter over an ApplicationField.
namespace TXTextControl.DocumentServer.Fields
{
    /// <summary>
    ///     Base of the field adapters: gives typed access to an ApplicationField.
    /// </summary>
    public abstract class FieldAdapter
    {
        protected FieldAdapter(ApplicationField applicationField)
        {
            ApplicationField = applicationField;
        }

        public ApplicationField ApplicationField { get; }

        public int ID
        {
            get => ApplicationField.ID;
            set => ApplicationField.ID = value;
        }

        public string Text
        {
            get => ApplicationField.Text;
            set => ApplicationField.Text = value;
        }
    }

    /// <summary>
    ///     A field filled from the merge data column of the same name.
    /// </summary>
    public class MergeField : FieldAdapter
    {
        public MergeField()
            : base(new ApplicationField())
        {
        }

        public MergeField(ApplicationField applicationField)
            : base(applicationField)
        {
        }

        public string Name
        {
            get => ApplicationField.Name;
            set => ApplicationField.Name = value;
        }
    }
}
