/*
 * Serializable product record holding a name, an identifier and a consumable flag.
 */
using System;

namespace Sdkbox
{
	[Serializable]
    public struct ProductDescription
    {
        public string name;
        public string id;
        public Boolean consumable;
    }
}
