using System;

namespace Editors
{
    /// <summary>
    /// A target's name together with the name of the library that holds it.
    /// </summary>
    public class TargetNameAndLibraryPair
    {
        private readonly String _name;
        private readonly String _library;

        public TargetNameAndLibraryPair(String name, String library)
        {
            _name = name;
            _library = library;
        }

        public String Name
        {
            get { return _name; }
        }

        public String Library
        {
            get { return _library; }
        }
    }
}
