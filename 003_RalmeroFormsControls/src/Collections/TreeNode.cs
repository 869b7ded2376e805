using System.Collections.Generic;
using System.ComponentModel;

namespace Ralmero.Forms.Collections
{
    /// <summary>
    /// A node of a tree: its children are one level deeper than it.
    /// </summary>
    public class TreeNode<T> : INotifyPropertyChanged where T : TreeNode<T>
    {
        private int _depth;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Parent { get; private set; }

        public List<T> Children { get; } = new List<T>();

        public int Depth
        {
            get { return _depth; }
            set
            {
                _depth = value;
                OnPropertyChanged("Depth");
            }
        }

        /// <summary>
        /// Depth is set once, from this node's depth at the time of the call. The child's own
        /// descendants and later changes to this Depth are not updated.
        /// </summary>
        public void Add(T child)
        {
            child.Parent = (T)this;
            child.Depth = Depth + 1;
            Children.Add(child);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
