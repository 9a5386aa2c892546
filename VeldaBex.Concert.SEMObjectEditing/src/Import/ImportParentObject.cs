/*
 * Builds a tree of import entries grouped by name under their parent, with an occurrence count on
 * each node. AddChildren either appends a new child or, when an equal child is already present,
 * raises that child's counter instead. Every call, including a call with null, also raises the
 * node's own counter. Equality needs the same name and the same Parent reference, so Parent must
 * be assigned before the node is passed to AddChildren, or duplicates will not match.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Import
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class ImportParentObject
    {
        private string name;
        private string key;
        private bool state;
        private int count;
        private List<ImportParentObject> children;
        private ImportParentObject parent;

        public ImportParentObject(string name, string key, bool state)
        {
            this.name = name;
            this.key = key;
            this.state = state;
            // A node counts itself once when it is created.
            this.count = 1;
        }

        #region Properties needed for binding

        public string Name
        {
            get { return this.name; }
        }

        public string Key
        {
            get { return this.key; }
        }

        public int Count
        {
            get
            {
                // A node with children ignores its own counter. For example, adding two equal
                // leaves gives one child with count 2, so the parent reports 2.
                return this.ContainChildren ? this.children.Sum(child=> child.Count) : this.count;
            }
        }

        public bool State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public bool ContainChildren
        {
            get { return (this.children != null); }
        }

        public ImportParentObject[] Children
        {
            get
            {
                if (this.children != null)
                {
                    // Returns a copy of the list, so callers cannot change the tree through it. A
                    // leaf returns null rather than an empty array.
                    return this.children.ToArray();
                }

                return null;
            }
        }

        #endregion  

        #region Properties or methods needed internally

        public ImportParentObject Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public void AddChildren(ImportParentObject obj)
        {
            if (obj != null)
            {
                if (this.children == null)
                {
                    this.children = new List<ImportParentObject>();
                }

                if (!this.children.Contains(obj))
                {
                    this.children.Add(obj);
                }
                else
                {
                    // Passing null only raises the matched child's counter. No list is created, so
                    // that child stays a leaf.
                    this.children.First(c=> c.Equals(obj)).AddChildren(null);
                }
            }

            this.count++;
        }

        public override bool Equals(object obj)
        {
            bool value = true;

            if (obj == null)
            {
                value = false;
            }

            if (obj is ImportParentObject)
            {
                // Parent is compared by reference, because no == operator is defined on this
                // class.
                value = this.name == (obj as ImportParentObject).Name && this.Parent == (obj as ImportParentObject).Parent;
            }
            else
            {
                value = false;
            }

            return value;
        }

        public override int GetHashCode()
        {
            // Uses only the name, which keeps it consistent with Equals. It needs name to be
            // non-null.
            return this.name.GetHashCode();
        }
        #endregion
    }
}
