namespace HttpDoor.Model
{
    /// <summary>
    /// One edited grid cell and where it belongs: Id is the value of the PrimaryKey column in the
    /// same row.
    /// </summary>
    public class DataCell
    {
        public string Table;
        public string Column;
        public string Id;
        public string Text;
        public string PrimaryKey;
    }
}
