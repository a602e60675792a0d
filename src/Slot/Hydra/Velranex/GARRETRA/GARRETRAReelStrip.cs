using RENNOTIA.Foundation.Slot.Hydra;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.GARRETRA
{
}
