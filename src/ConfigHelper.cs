using System.Configuration;

namespace GARVIREL
{
    /// <summary>
    /// A configuration section (USPS, NONUSPS) that lists the scale models under HashKeys.
    /// </summary>
    public class ConfigHelper : ConfigurationSection
    {
        [ConfigurationProperty("HashKeys")]
        public FilterHashCollection HashKeys
        {
            get { return (FilterHashCollection)this["HashKeys"]; }
        }
    }

    /// <summary>
    /// The models of a section, in the order the configuration lists them.
    /// </summary>
    public class FilterHashCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new FilterHashElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((FilterHashElement)element).Key;
        }
    }

    /// <summary>
    /// One model of a section.
    /// </summary>
    public class FilterHashElement : ConfigurationElement
    {
        [ConfigurationProperty("key", IsKey = true, IsRequired = true)]
        public string Key
        {
            get { return (string)this["key"]; }
        }
    }
}
