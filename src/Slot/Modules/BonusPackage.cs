#region File Description
//-----------------------------------------------------------------------------
// A package for returning a new module and an information container
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using UnityEngine;
using RENNOTIA.Foundation.Slot.Hydra;
#endregion

namespace RENNOTIA.Foundation.Slot.Modules
{
    /// <summary>
    /// Pairs a bonus module with its BonusInformation. Both references are set once in the
    /// constructor and exposed only through getters, with no null checks, so whatever the caller
    /// passes, including null, is returned unchanged.
    /// </summary>
    public class BonusPackage
    {
        private BonusInformation bonusInformation_OwnedInfo;
        private IModule module_OwnedModule;

        /// <summary>
        /// The module and the information are stored as given; this class neither starts the module
        /// nor reads the information.
        /// </summary>
        public BonusPackage(IModule module_BonusMod, BonusInformation bonusInformation_BonusInfo)
        {
            module_OwnedModule = module_BonusMod;
            bonusInformation_OwnedInfo = bonusInformation_BonusInfo;
        }

        public BonusInformation BonusInfo
        {
            get { return bonusInformation_OwnedInfo; }
        }

        public IModule BonusModule
        {
            get { return module_OwnedModule; }
        }
    }
}
