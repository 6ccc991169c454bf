/*
 * A desktop and web site map whose constructor seeds a sample tree of SiteMapItem nodes as its
 * initial content. Intialize replaces itemsList with a single root that nests three levels of
 * children. It sets the Left, Right and LineFather visibility on the nodes that draw the tree's
 * connecting lines.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Xml.Serialization;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
namespace TeldeRex.ObjectModel
{
	[DataContract]
	[PropertyTemplate]
	[EditorType(EditorType.Value)]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
	public class SiteMap : MultiLevelItemsControl<SiteMapItem>
	{
        public SiteMap()
            : base()
        {
            MultiLine = true;                
            Intialize();
        }

		protected override void Intialize()
		{
            controlValue = "SiteMap";
			// Tree built here: Root holds Sub item 1 and Sub item 2, Sub item 2 holds Item 2.1 and
			// Item 2.2, and Item 2.2 holds Item 2.2.1. In each sibling pair the first shows Right
			// and the second shows Left. Root and Item 2.2.1 have both sides collapsed. LineFather
			// is set to Collapsed only on those two; the other nodes keep its default.
			this.itemsList = new Collection<SiteMapItem>()
            {
                new SiteMapItem() { Name = "Root", 
                     ItemsText = new Collection<SiteMapItem>()
                     {
                         new SiteMapItem() { Name = "Sub item 1", Left=Visibility.Collapsed, Right=Visibility.Visible },
                         new SiteMapItem() { Name = "Sub item 2", Left=Visibility.Visible, Right=Visibility.Collapsed, 
                            ItemsText = new Collection<SiteMapItem>()
                            {
                                new SiteMapItem(){Name="Item 2.1", Left=Visibility.Collapsed, Right=Visibility.Visible},
                                new SiteMapItem(){Name="Item 2.2", Left=Visibility.Visible, Right=Visibility.Collapsed,
                                    ItemsText = new Collection<SiteMapItem>()
                                    {
                                        new SiteMapItem(){Name="Item 2.2.1", Left=Visibility.Collapsed, Right=Visibility.Collapsed, LineFather=Visibility.Collapsed}
                                    }
                                }
                            }
                         }
                     },
                     Left=Visibility.Collapsed, Right=Visibility.Collapsed, LineFather=Visibility.Collapsed
                }, 
            };
		}
	}
}
