/*
 * Builds a fixed lookup from each ETypes value to the GOVTALK_CLASSES value it belongs to, filled
 * once by the static constructor and published through TypesOfGovTalk. The mapping is many-to-one:
 * for example, every Pvpoj type from Pvpoj09 to Pvpoj25 goes to CSSZ_PVPOJ, and every Osvc type
 * goes to CSSZ_OSVC_PRE. Reading an ETypes value that is not listed with the indexer throws
 * KeyNotFoundException, so callers that may meet such a value need TryGetValue or ContainsKey.
 */
namespace NorreMex.Helpers
{
    using System.Collections.Generic;
    using NorreMex.Enums;

    public static class EtypeToGovtalkClass
    {
        /// <summary>
        /// Working dictionary that SetValues fills; after construction it is the very same instance
        /// the public property returns.
        /// </summary>
        private static Dictionary<ETypes, GOVTALK_CLASSES> _typesOfGovtalk;

        /// <summary>
        /// The setter is private, and the property is assigned once, after all entries are added.
        /// The dictionary itself is not read-only, so anything that adds or removes entries through
        /// it changes lookups for the whole process.
        /// </summary>
        public static Dictionary<ETypes, GOVTALK_CLASSES> TypesOfGovTalk { get; private set; }

        /// <summary>
        /// The runtime runs this once, before the first use of the class. The order matters: the
        /// dictionary must exist before SetValues adds to it, and it is published only when full.
        /// </summary>
        static EtypeToGovtalkClass()
        {
            _typesOfGovtalk = new Dictionary<ETypes, GOVTALK_CLASSES>();
            // Dictionary.Add throws ArgumentException on a key that is already present, so listing
            // one ETypes value twice would make type initialization fail, and every later access
            // to the class would throw TypeInitializationException.
            SetValues();
            TypesOfGovTalk = _typesOfGovtalk;
        }

        private static void SetValues()
        {
            _typesOfGovtalk.Add(ETypes.Pvpoj09, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj10, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj11, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj12, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj13, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj15, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj16, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj19, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj20, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj21, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj23, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.Pvpoj25, GOVTALK_CLASSES.CSSZ_PVPOJ);
            _typesOfGovtalk.Add(ETypes.DZDPN20, GOVTALK_CLASSES.CSSZ_DZDPN);
            _typesOfGovtalk.Add(ETypes.DZDPN20V2, GOVTALK_CLASSES.CSSZ_DZDPN);
            _typesOfGovtalk.Add(ETypes.Eldp09, GOVTALK_CLASSES.CSSZ_RELDP);
            _typesOfGovtalk.Add(ETypes.Reldp, GOVTALK_CLASSES.CSSZ_RELDP);
            _typesOfGovtalk.Add(ETypes.Onz, GOVTALK_CLASSES.CSSZ_ONZ);
            _typesOfGovtalk.Add(ETypes.Onz22, GOVTALK_CLASSES.CSSZ_ONZ);
            _typesOfGovtalk.Add(ETypes.Osvc, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc08, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc09, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc10, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc11, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc12, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc13, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc14, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc15, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc16, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc17, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc18, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc19, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc20, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc21, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc22, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Osvc23, GOVTALK_CLASSES.CSSZ_OSVC_PRE);
            _typesOfGovtalk.Add(ETypes.Ozuspoj23, GOVTALK_CLASSES.CSSZ_OZUSPOJ);

            // Each Nempri type maps to CSSZ_NEM_PRI.
            _typesOfGovtalk.Add(ETypes.Nempri10, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri15, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri16, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri17, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri18, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri20, GOVTALK_CLASSES.CSSZ_NEM_PRI);
            _typesOfGovtalk.Add(ETypes.Nempri25, GOVTALK_CLASSES.CSSZ_NEM_PRI);

            _typesOfGovtalk.Add(ETypes.Hpn10, GOVTALK_CLASSES.CSSZ_HPN);
            _typesOfGovtalk.Add(ETypes.Hpn18, GOVTALK_CLASSES.CSSZ_HPN);

            // HZUPN20 shares CSSZ_NEM_PRI with the Nempri types rather than mapping to a class of
            // its own.
            _typesOfGovtalk.Add(ETypes.HZUPN20, GOVTALK_CLASSES.CSSZ_NEM_PRI);

            _typesOfGovtalk.Add(ETypes.ZZDPN20, GOVTALK_CLASSES.CSSZ_ZZVDPN);

            _typesOfGovtalk.Add(ETypes.VPDPP24, GOVTALK_CLASSES.CSSZ_VPDPP);
            
            _typesOfGovtalk.Add(ETypes.NPOSVC25,GOVTALK_CLASSES.CZZS_NPOSVC);
            
            _typesOfGovtalk.Add(ETypes.DZNP25,GOVTALK_CLASSES.CSSZ_DZNP);

            _typesOfGovtalk.Add(ETypes.JMHZ25, GOVTALK_CLASSES.CSSZ_JMHZ);
            

            _typesOfGovtalk.Add(ETypes.DZMH25, GOVTALK_CLASSES.CSSZ_DZMH);

            _typesOfGovtalk.Add(ETypes.REGZEC25, GOVTALK_CLASSES.CSSZ_REGZEC);
            _typesOfGovtalk.Add(ETypes.REGZELDOPL25, GOVTALK_CLASSES.CSSZ_REGZELDOPL);
            _typesOfGovtalk.Add(ETypes.PREZEC, GOVTALK_CLASSES.CSSZ_PREZEC);
        }
    }
}
