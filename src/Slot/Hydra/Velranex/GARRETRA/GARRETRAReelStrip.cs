using RENNOTIA.Foundation.Device;
using RENNOTIA.Foundation.Event;
using RENNOTIA.Foundation.Slot.GamePlay.Reel;
using RENNOTIA.Foundation.Slot.GamePlay.ReelGame;
using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot.Hydra.Framework;
using RENNOTIA.Foundation.Slot.ReelGame;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
}
