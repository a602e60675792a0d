using System.Collections.Generic;



namespace RENNOTIA.Foundation.Slot.Hydra.LockItLink
{
    // An IClumpingBehavior is a class that determines how the lockits in the bonus should be clumped based on the same
    // type or possibly some other information like their position relative to the rest of the cells.
    public interface IClumpingBehavior
    {
        // Given a list of cells, this method returns a report about how they should be clumped.
        ClumpingReport ClumpCells(List<CellContainer> cells);
    }
}
