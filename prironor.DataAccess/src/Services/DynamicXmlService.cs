/*
 * Wraps an XElement as a dynamic object, so member access on a dynamic value reads XML by name.
 * Parse and Load build it from the root of a document given as a string or as a file.
 */
using System.Dynamic;
using System.Linq;
using System.Xml.Linq;

namespace prironor.DataAccess.Services {
    public class DynamicXmlService : DynamicObject {
        private readonly XElement _root;
        private DynamicXmlService(XElement root) {
            _root = root;
        }

        public static DynamicXmlService Parse(string xmlString) {
            return new DynamicXmlService(XDocument.Parse(xmlString).Root);
        }

        public static DynamicXmlService Load(string filename) {
            return new DynamicXmlService(XDocument.Load(filename).Root);
        }

        /// <summary>
        /// Lookup order: an attribute gives its string value; several same-named children give a
        /// list of wrappers; a single child gives a wrapper if it has child elements, else its
        /// text. An unknown name yields null instead of a binder error.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result) {
            result = null;

            // find an attribute
            var attr = _root.Attribute(binder.Name);
            if (attr != null) {
                result = attr.Value;
                return true;
            }

            // find multiple children
            var elements = _root.Elements(binder.Name).ToArray();
            // Checked before the single-child case, because Element would return only the first of
            // the repeated children.
            if (elements.Count() > 1) {
                result = elements.Select(n => new DynamicXmlService(n)).ToList();
                return true;
            }

            // find a single child
            var element = _root.Element(binder.Name);
            if (element != null) {
                // For example, <a><b>1</b></a> read as .b gives "1", while <a><b><c/></b></a>
                // gives a wrapper around b.
                if (element.HasElements) {
                    result = new DynamicXmlService(element);
                }
                else {
                    result = element.Value;
                }
                return true;
            }

            // could not find an attribute, could not find a child
            return true;
        }
    }
}
