/*
 * Describes one node of a site-map tree: a name, child nodes of the same type in ItemsText, and
 * three System.Windows Visibility values. The setters only store values and raise no change
 * notification.
 */
using System.Collections.ObjectModel;
using System.Windows;
namespace TeldeRex.ObjectModel
{
    public class SiteMapItem
    {
        private string _name;
        private Collection<SiteMapItem> _itemsText;
        private Visibility _left;
        private Visibility _right;
        private Visibility _lineFather;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// ItemsText stays null until a caller assigns a collection.
        /// </summary>
        public Collection<SiteMapItem> ItemsText
        {
            get { return _itemsText; }
            set
            {
                _itemsText = value;
            }
        }

        /// <summary>
        /// Left, Right and LineFather start at the enum's default value.
        /// </summary>
        public Visibility Left
        {
            get { return _left; }
            set
            {
                _left = value;
            }
        }

        public Visibility Right
        {
            get { return _right; }
            set
            {
                _right = value;
            }
        }

        public Visibility LineFather
        {
            get { return _lineFather; }
            set
            {
                _lineFather = value;
            }
        }
    }
}
