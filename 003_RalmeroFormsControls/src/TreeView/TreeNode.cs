/*
 * Holds the display state of one tree-view row as bindable properties. Each setter stores its
 * value and raises a change notification with the property's name, even when the value is
 * unchanged. Row indentation is derived from the inherited Depth, and the OnPropertyChanged
 * override re-raises it as IndentWidth so that bindings on the indent follow depth changes.
 * Expansion is toggled through a command. Font size can be given either as a number or as a named
 * size string that is converted when set.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Ralmero.Forms.Controls.TreeView
{
    public class TreeNode : Collections.TreeNode<TreeNode>
    {
        private string _title = "";
        private string _detail = "";
        private string _valency = "";
        private Color _textColor = Color.Gray;
        private Color _valencyColor = Color.Gray;
        /// <summary>
        /// Starts at the converter's result for the named size "Default". This initializer can use
        /// the converter declared further down because that field is static and is set up before
        /// any instance field initializer runs.
        /// </summary>
        private double _fontSize = (double)_fontSizeConverter.ConvertFromInvariantString("Default");
        private bool _visible = true;
        private string _invoiceNumberPartOne = "";
        private string _invoiceNumberPartTwo = "";
        private string _invoiceNumberPartThree = "";
        private string _createdAt = "";
        private string _deliveredAt = "";
        private string _status = "";
        private string _price = "";
        private string _imageUrl = "";
        private string _singlePrice = "";
        private string _totalPrice = "";
        public TreeNode()
        {
            // Each node gets its own command. Executing it ignores the parameter and flips
            // IsExpanded, and the IsExpanded setter raises the notification.
            ToggleIsExpandedCommand = new Command((obj) =>
            {
                IsExpanded = !IsExpanded;
            });
        }

        private bool _isExpanded;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                // No comparison with the old value is made, so every assignment notifies,
                // including one that sets the same value again.
                OnPropertyChanged("IsExpanded");
            }
        }
     
        /// <summary>
        /// One shared converter serves all nodes; it is only used to turn size strings into
        /// doubles.
        /// </summary>
        private static FontSizeConverter _fontSizeConverter = new FontSizeConverter();
        public double IndentWidth
        {
            get
            {
                // Thirty units of indent per tree level, e.g. Depth 2 gives 60. This getter raises
                // nothing itself; see the OnPropertyChanged override for how bindings learn of a
                // change.
                return Depth * 30;
            }
        }
        private int _orderCount;
        private FontAttributes _fontAttributes;
        private ICommand _showOrderCommand;

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }
        public int OrderCount
        {
            get { return _orderCount; }
            set
            {
                _orderCount = value;
                OnPropertyChanged("OrderCount");
            }
        }
        public string InvoiceNumberPartOne
        {
            get { return _invoiceNumberPartOne; }
            set
            {
                _invoiceNumberPartOne = value;
                OnPropertyChanged("InvoiceNumberPartOne");
            }
        }
        public string InvoiceNumberPartTwo
        {
            get { return _invoiceNumberPartTwo; }
            set
            {
                _invoiceNumberPartTwo = value;
                OnPropertyChanged("InvoiceNumberPartTwo");
            }
        }
        public string InvoiceNumberPartThree
        {
            get { return _invoiceNumberPartThree; }
            set
            {
                _invoiceNumberPartThree = value;
                OnPropertyChanged("InvoiceNumberPartThree");
            }
        }
        public string CreatedAt
        {
            get { return _createdAt; }
            set
            {
                _createdAt = value;
                OnPropertyChanged("CreatedAt");
            }
        }
        public string DeliveredAt
        {
            get { return _deliveredAt; }
            set
            {
                // Null is turned into an empty string so bindings never see null here; the other
                // string setters store null as given.
                _deliveredAt = string.IsNullOrEmpty(value) ? string.Empty : value;
                OnPropertyChanged("DeliveredAt");
            }
        }
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }
        public string Price
        {
            get { return _price; }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }
        public string SinglePrice
        {
            get { return _singlePrice; }
            set
            {
                _singlePrice = value;
                OnPropertyChanged("SinglePrice");
            }
        }
        public string TotalPrice
        {
            get { return _totalPrice; }
            set
            {
                _totalPrice = value;
                OnPropertyChanged("TotalPrice");
            }
        }
        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                OnPropertyChanged("ImageUrl");
            }
        }
        public string Detail
        {
            get { return _detail; }
            set
            {
                _detail = value;
                OnPropertyChanged("Detail");
            }
        }
        public string Valency
        {
            get { return _valency; }
            set
            {
                _valency = value;
                OnPropertyChanged("Valency");
            }
        }
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                OnPropertyChanged("TextColor");
            }
        }
        public Color ValencyColor
        {
            get { return _valencyColor; }
            set
            {
                _valencyColor = value;
                OnPropertyChanged("ValencyColor");
            }
        }
        public FontAttributes FontAttributes
        {
            get { return _fontAttributes; }
            set
            {
                _fontAttributes = value;
                OnPropertyChanged("FontAttributes");
            }
        }
        /// <summary>
        /// Write-only. The string, e.g. a named size, goes through the converter and the result
        /// lands in the FontSize backing field, so the notification names FontSize and not
        /// FontSizeRaw.
        /// </summary>
        public string FontSizeRaw
        {
            set
            {
                _fontSize = (double)_fontSizeConverter.ConvertFromInvariantString(value);
                OnPropertyChanged("FontSize");
            }
        }
        public double FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                OnPropertyChanged("FontSize");
            }
        }
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnPropertyChanged("Visible");
            }
        }

        /// <summary>
        /// The setter is protected, so only this class or a subclass can replace the toggle
        /// command.
        /// </summary>
        public ICommand ToggleIsExpandedCommand { get; protected set; }
        /// <summary>
        /// A plain auto-property that raises no change notification when it is assigned.
        /// </summary>
        public CellType CellType { get; set; }

        /// <summary>
        /// Assigned from outside. Unlike most properties here it raises no notification, so a view
        /// must read it after it has been set to get the command.
        /// </summary>
        public ICommand ShowOrderCommand
        {
            get
            {
                return _showOrderCommand;
            }

            set
            {
                _showOrderCommand = value;
            }
        }

        /// <summary>
        /// Every notification from these setters passes through here. When a Depth notification
        /// arrives, IndentWidth is announced as well, because that value is computed from Depth and
        /// has no setter of its own to raise it.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Depth")
            {
                base.OnPropertyChanged("IndentWidth");
            }
        }
    }
}
