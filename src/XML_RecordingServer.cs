/*
 * Describes one recording server by its identifier, description, object identifier and enabled
 * state, which can be set through the properties or the four-argument constructor.
 */
namespace OPC_Milestone
{
    public class XML_RecordingServer
    {
        public string ID { get; set; }
        public string Description { get; set; }
        public string ObjectID { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Leaves the strings null and Enabled false until the properties are set.
        /// </summary>
        public XML_RecordingServer()
        {

        }

        public XML_RecordingServer(string iD, string description, string objectID, bool enabled)
        {
            this.ID = iD;
            this.Description = description;
            this.ObjectID = objectID;
            this.Enabled = enabled;
        }
    }
}
