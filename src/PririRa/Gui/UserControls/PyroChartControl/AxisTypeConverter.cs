/*
 * Lets the forms designer expand an Axis in the property grid and write it into generated code as
 * a call to its parameterless constructor.
 */
using System;
using PririRa.Gui.UserControls.PyroChartControl;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    internal class AxisTypeConverter : ExpandableObjectConverter
    {

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                ConstructorInfo ctor = typeof(Axis).GetConstructor(Type.EmptyTypes);

                // The descriptor is marked incomplete, so the designer writes the axis's
                // properties as separate assignments after the constructor call.
                return new InstanceDescriptor(ctor, null, false);
            }

            return base.ConvertTo(context, culture, value, destType);
        }



    }
}
