namespace Mongoose.Process
{
    /// <summary>
    /// Marks a test fixture of this framework; the test helpers hang off it.
    /// </summary>
    public interface ISmartConnectorTestFixture
    {
    }
}
