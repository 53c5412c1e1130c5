using System;

namespace VelreNexMessageLibrary.Config
{
    /// <summary>
    /// Contains information about individual environments
    /// </summary>
    public class Environment
    {
        /// <summary>
        /// The public get and set pairs let the XML serialiser round-trip both fields.
        /// </summary>
        private string name;
        private string url;

        /// <summary>
        /// default constructor, required for de-serialisation
        /// </summary>
        public Environment()
        {
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="name">Displayable name of this environment ie; '01 Training'</param>
        /// <param name="url">Url of environemnt ie; 'http://server.example/pearl'</param>
        public Environment(string name, string url)
        {
            this.name = name;
            this.url = url;
        }

        public string Name
        {
            get { return name; }
			set { name = value; }
        }

        public string Url
        {
            get { return url; }
			set { url = value; }
        }

        public override string ToString()
        {
            return this.Name + "(" + this.Url + ")";
        }

    }
}
