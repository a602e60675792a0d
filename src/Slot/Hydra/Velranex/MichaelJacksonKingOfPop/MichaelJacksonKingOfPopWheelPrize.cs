/*
 * Holds the result of one spin of a two-wheel bonus: the next stops of the main and multiplier
 * wheels, the main prize's value and type, the multiplier prize, and the arrays of values on both
 * wheels. The constructor stores its arguments as given and passes the overall value to the
 * PhantomPrize base. The getters expose them read-only, and Clone builds a new instance from the
 * same fields.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.MichaelJacksonKingOfPop
{
public class MichaelJacksonKingOfPopWheelPrize : PhantomPrize, IPrize<MichaelJacksonKingOfPopWheelPrize>
{
    private int _iNextMainWheelStop;
    private int _iNextMultiplierWheelStop;
    private int _iMainWheelPrizeValue;
    private int _iMainWheelPrizeType;
    private int _iMultiplierWheelPrize;

    private int[] _iMainWheelPrizeValues;
    private int[] _iMainWheelPrizeTypes;
    private int[] _iMultiplierWheelValues;
    
    public MichaelJacksonKingOfPopWheelPrize(long iValueIn, int iMainStop, int iMultiplierStop, int iMainPrize, int iMainPrizeType, int iMultiplierPrize, int[] iMainWheelValues
        , int[] iMainWheelPrizeTypes, int[] iMultiplierWheelValues) : base(iValueIn)
    {
        // The arrays are stored by reference, so the caller and this prize share them.
        _iNextMainWheelStop         = iMainStop;
        _iNextMultiplierWheelStop   = iMultiplierStop;
        _iMainWheelPrizeValue       = iMainPrize;
        _iMainWheelPrizeType        = iMainPrizeType;
        _iMultiplierWheelPrize      = iMultiplierPrize;
        _iMainWheelPrizeValues      = iMainWheelValues;
        _iMainWheelPrizeTypes       = iMainWheelPrizeTypes;
        _iMultiplierWheelValues     = iMultiplierWheelValues;
    }

    public int iNextMainWheelStop
    {
        get
        {
            return _iNextMainWheelStop;
        }
    }

    public int iNextMultiplierWheelStop
    {
        get
        {
            return _iNextMultiplierWheelStop;
        }
    }

    public int iMainWheelPrizeValue
    {
        get
        {
            return _iMainWheelPrizeValue;
        }
    }

    public int iMainWheelPrizeType
    {
        get
        {
            return _iMainWheelPrizeType;
        }
    }

    public int iMultiplierWheelPrize
    {
        get
        {
            return _iMultiplierWheelPrize;
        }
    }

    public int[] iMainWheelPrizeValues
    {
        get
        {
            return _iMainWheelPrizeValues;
        }
    }

    public int[] iMultiplierWheelValues
    {
        get
        {
            return _iMultiplierWheelValues;
        }
    }

    public MichaelJacksonKingOfPopWheelPrize Clone()
    {
        // Scalar fields are copied, but the three arrays are the same objects, so a change to an
        // array is seen by both the original and the clone.
        return new MichaelJacksonKingOfPopWheelPrize(_iPrizeValue, _iNextMainWheelStop, _iNextMultiplierWheelStop, 
            _iMainWheelPrizeValue, _iMainWheelPrizeType, _iMultiplierWheelPrize, _iMainWheelPrizeValues, _iMainWheelPrizeTypes, _iMultiplierWheelValues);
    }
}
}
