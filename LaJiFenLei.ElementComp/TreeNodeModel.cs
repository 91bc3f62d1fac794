/*
 * Serializable flat description of a tree node: id, parent id, level, display name, checked flag
 * and an arbitrary tag object. The parent is referenced only by id string.
 */
using System;

namespace LaJiFenLei
{
    [Serializable]
    public class TreeNodeModel
    {
        private bool treeNodeChecked;
        private string treeNodeId;
        /// <summary>
        /// Defaults to 0 and is not computed from the parent id.
        /// </summary>
        private int treeNodeLevel;
        private string treeNodeName;
        /// <summary>
        /// Holds the parent's TreeNodeId by value. Null, empty or unknown ids are stored as given.
        /// </summary>
        private string treeNodeParentId;
        /// <summary>
        /// For field-based serialization under [Serializable], the object placed here must also be
        /// serializable.
        /// </summary>
        private object treeTag;

        public bool TreeNodeChecked
        {
            get
            {
                return this.treeNodeChecked;
            }
            set
            {
                this.treeNodeChecked = value;
            }
        }

        public string TreeNodeId
        {
            get
            {
                return this.treeNodeId;
            }
            set
            {
                this.treeNodeId = value;
            }
        }

        public int TreeNodeLevel
        {
            get
            {
                return this.treeNodeLevel;
            }
            set
            {
                this.treeNodeLevel = value;
            }
        }

        public string TreeNodeName
        {
            get
            {
                return this.treeNodeName;
            }
            set
            {
                this.treeNodeName = value;
            }
        }

        public string TreeNodeParentId
        {
            get
            {
                return this.treeNodeParentId;
            }
            set
            {
                this.treeNodeParentId = value;
            }
        }

        public object TreeTag
        {
            get
            {
                return this.treeTag;
            }
            set
            {
                this.treeTag = value;
            }
        }
    }
}
