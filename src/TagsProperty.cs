/*
 * Holds the data of one tag as public fields that other code reads and writes directly, with
 * starting values set by the constructor.
 */
using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    class TagsProperty
    {
        public int intIndexTags;
        public TreeNode treeNode;
        public int indexGateway;
        public int indexEntity;
        public TypeTAG enumIsWrite;
        public string fullTagName;
        public string description;
        public int typeOfTag;
        public enumTypeVariable ValueType;
        public bool isTagUsedFromEntity;
        public bool isTagExported;

        /// <summary>
        /// Indexes and the tag type start at -1, which no zero-based index can equal; ValueType
        /// keeps its enum default.
        /// </summary>
        public TagsProperty()
        {
            indexGateway = -1;
            indexEntity = -1;
            intIndexTags = -1;
            enumIsWrite = TypeTAG.NoCommandTag;
            fullTagName = String.Empty;
            description = String.Empty;
            typeOfTag = -1;
            isTagUsedFromEntity = false;
            isTagExported = false;
        }
    }
}
