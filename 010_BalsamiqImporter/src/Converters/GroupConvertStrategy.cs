/*
 * Builds a Group element from a grouped control node, then converts each child control under
 * groupChildrenDescriptors with the strategy the factory returns for its controlTypeID attribute.
 * Each child gets the parent's MockupInfo and is shifted by the group's position. The children
 * then replace the group's Items. A child node is skipped when it has no controlTypeID, no
 * strategy is found for it, or its conversion returns null.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using Balsamiq.Importer.Interfaces;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using Group = TeldeRex.ObjectModel.Group;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl("__group__")]
    public class GroupConvertStrategy : BaseConvertStrategy<Group>
    {
        public override BaseElement Generate(XElement element)
        {
            var result = base.Generate(element) as Group;
            if (result == null)
            {
                return null;
            }
            // Without a groupChildrenDescriptors element, the group is returned as the base
            // conversion produced it, with Items and IsOnetime left unchanged.
            var group = element.Element("groupChildrenDescriptors");
            if (group == null)
            {
                return result;
            }
            var items = new List<BaseElement>();
            foreach (var node in group.Elements("control"))
            {
                string controlType;
                if (!node.TryGetAttributeValue("controlTypeID", out controlType))
                {
                    continue;
                }
                var convertModel = ConvertStrategyFactory.Get(controlType);
                if (convertModel == null)
                {
                    continue;
                }
                // The child strategy is given this converter's MockupInfo before Generate runs, so
                // it reads the same mockup context as the group.
                convertModel.MockupInfo = MockupInfo;
                var item = convertModel.Generate(node);
                if (item == null)
                {
                    continue;
                }
                // Child coordinates are offsets from the group's origin: a group at (100, 50) with
                // a child at (10, 5) places the child at (110, 55).
                item.Position = new Position { X = result.Position.X + item.Position.X, Y = result.Position.Y + item.Position.Y };
                items.Add(item);
            }
            result.Items = new ObservableCollection<BaseElement>(items);
            result.IsOnetime = false;
            return result;
        }
    }
}
