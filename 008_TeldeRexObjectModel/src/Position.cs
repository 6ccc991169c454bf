/*
 * A serializable point holding X and Y doubles, written as "x" and "y"; a coordinate equal to 0 is
 * left out of the serialized data.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class Position
    {
        private double _X;
        [DataMember(EmitDefaultValue = false, Name = "x")]
        public double X
        {
            get { return _X; }
            set { _X = value; }
        }

        private double _Y;
        [DataMember(EmitDefaultValue = false, Name = "y")]
        public double Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
    }
}
