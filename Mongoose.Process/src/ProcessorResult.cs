/*
 * Concrete result type for processor runs, adding nothing to ResultBase.
 */
namespace Mongoose.Process
{
    public class ProcessorResult : ResultBase { }
}
