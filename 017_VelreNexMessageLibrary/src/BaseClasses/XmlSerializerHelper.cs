using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.BaseClasses {
    /// <summary>
    /// Provides XmlSerializer objects to improve performance. Note that XmlSerializers
    /// are cached based on the fully qualified assembly name, and type.
    /// </summary>
    static class XmlSerializerHelper {
        /// <summary>
        /// A static dictionary with no locking, so concurrent first calls for one type may both
        /// reach Add and the second throws.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        public static XmlSerializer GetSerializer(Type forType) {
            string key = GetKey( forType );
            if( serializers.ContainsKey( key ) ) {
                return serializers[ key ];
            }

            // Building an XmlSerializer is costly, so each type is built once and reused
            // afterwards.
            XmlSerializer xs = new XmlSerializer( forType );
            serializers.Add( key, xs );
            return xs;
        }

        private static string GetKey( Type type ) {
            // The assembly-qualified name already contains FullName; the key is unique per type
            // and assembly.
            return type.AssemblyQualifiedName + type.FullName;
        }
    }
}
