/*
 * Converts a round button mockup element into a GeometricShape. The only thing added to the base
 * step is the shape, taken from the element's "shape" property. The shape words listed below map
 * to matching Shapes values.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;
using System.Xml.Linq;

namespace Balsamiq.Importer.Converters
{
    [BalsamiqControl(@"com.balsamiq.mockups::RoundButton")]
    public class GeometricShapeConvertStrategy : BaseConvertStrategy<GeometricShape>
    {
        public override BaseElement Generate(XElement element)
        {
            var geometricShape = base.Generate(element) as GeometricShape;

            if (geometricShape == null)
            {
                return null;
            }

            SetShape(geometricShape);
            return geometricShape;
        }

        private void SetShape(GeometricShape geometricShape)
        {
            // When "shape" is missing, the control keeps the Shape its constructor gives it.
            var shape = ControlInfo.GetProperty("shape");

            if (shape == null)
            {
                return;
            }

            switch (shape)
            {
                case "circle":
                    geometricShape.Shape = Shapes.Circle;
                    break;
                case "rectangle":
                    geometricShape.Shape = Shapes.Rectangle;
                    break;
                case "roundRect":
                    geometricShape.Shape = Shapes.RoundRectangle;
                    break;
                case "parallelogram":
                    geometricShape.Shape = Shapes.Parallelogram;
                    break;
                case "star":
                    geometricShape.Shape = Shapes.Star;
                    break;
                case "diamond":
                    geometricShape.Shape = Shapes.Diamond;
                    break;
                // Any other non-null shape word, such as an unknown one, falls back to Rectangle,
                // unlike the missing-property case above.
                default:
                    geometricShape.Shape = Shapes.Rectangle;
                    break;
            }

        }
    }
}
