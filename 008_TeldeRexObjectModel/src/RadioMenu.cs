/*
 * A mobile and tablet radio menu whose constructor fills it with three default buttons named Item
 * 1 to Item 3. MultiLine is set before Intialize runs. Each call to Intialize replaces itemsList
 * with a new collection.
 */
using System.Collections.ObjectModel;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	[ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet)]
	[EditorType(EditorType.Value)]
	[PropertyTemplate]
	public class RadioMenu : MultiLevelItemsControl<ButtonBase>
	{
        public RadioMenu()
            : base()
        {
            MultiLine = true; 
            Intialize();
        }

		protected override void Intialize()
		{
			controlValue = "RadioMenu1";
			this.itemsList = new Collection<ButtonBase>()
            {
                new Button() { Name = "Item 1"},
				new Button() { Name = "Item 2"},
				new Button() { Name = "Item 3"}
			};
		}
	}
}
