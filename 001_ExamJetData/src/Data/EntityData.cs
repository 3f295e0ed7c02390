namespace ExamJet.Data.Data
{
    /// <summary>
    /// Shapes the data classes hand to lists and combo boxes.
    /// </summary>
    public class EntityData
    {
        /// <summary>
        /// An enum member: Id is its name, Name its StringValue label, OrderNo its sort order.
        /// </summary>
        public class NameValue
        {
            public string Id { get; set; }
            public string Name { get; set; }
            public int OrderNo { get; set; }
        }
    }
}
