/*
 * Declares the test fixture contract for a processor type; CreateTestableProcessor supplies the
 * instance that the run, cancel and execute helpers use.
 */
namespace Mongoose.Process.Test {
    public interface IProcessorTestFixture<TProcessor> : ISmartConnectorTestFixture where TProcessor : Processor {

        void FixtureSetup();
        /// <summary>
        /// The helpers dispose each processor they get from here once it has run, so a shared
        /// instance would already be disposed on its next use.
        /// </summary>
        TProcessor CreateTestableProcessor();

        void ValidateTest();
        void CancelTest();
        void ExecuteTest();
    }
}
