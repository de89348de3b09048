/*
 * Declares a memberless attribute class whose only information is its presence.
 */
using System; 

namespace Xenko.Core {
    public class AssemblyProcessedAttribute : Attribute
    {
    }
}
