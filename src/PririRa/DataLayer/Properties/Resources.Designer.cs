namespace PririRa.DataLayer.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.DataLayer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string RelativePathTo_1_1_SchemaDefinition
        {
            get
            {
                return ResourceManager.GetString("RelativePathTo_1_1_SchemaDefinition", resourceCulture);
            }
        }

        internal static string SchemaName_1_0
        {
            get
            {
                return ResourceManager.GetString("SchemaName_1_0", resourceCulture);
            }
        }

        internal static string SchemaName_1_1
        {
            get
            {
                return ResourceManager.GetString("SchemaName_1_1", resourceCulture);
            }
        }

        internal static string String1
        {
            get
            {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string TransformName_1_0_to_1_1
        {
            get
            {
                return ResourceManager.GetString("TransformName_1_0_to_1_1", resourceCulture);
            }
        }
    }
}
