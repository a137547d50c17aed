/*
 * Tests ProcessConfiguration and RestConfiguration against the types in ConfigurationTestTypes:
 * extraction of parameters and parameter sets from attributes, building an instance from them,
 * refusal of a still-encrypted value, synchronizing with a newer extraction, deep cloning, and the
 * validation rules of schedules and scheduled configurations. Each test starts from a fresh
 * ExtractConfiguration and edits it in place before calling the method under test.
 */
using System;
using System.Linq;
using Mongoose.Common;
using Mongoose.Common.Data.Scheduling;
using Mongoose.Configuration;
using NUnit.Framework;

namespace Tests.Configuration
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Single throws unless exactly one entry has the name, so each lookup also asserts that
        /// names are unique within the parent.
        /// </summary>
        private static Parameter Param(IParameterized parent, string name) => parent.Parameters.Single(x => x.Name == name);

        private static ParameterSet Set(IParameterized parent, string name) => parent.ParameterSets.Single(x => x.Name == name);

        [Test]
        public void ExtractConfigurationDescribesTheParametersFromTheirAttributes()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));

            Assert.AreEqual("Sample", config.Name);
            Assert.AreEqual("Tests.dll", config.AssemblyFile);
            Assert.AreEqual(typeof(SampleProcessor).FullName, config.ClassName);
            Assert.IsTrue(config.IsActive && config.IsManuallyStartable && config.IsManuallyStoppable);
            // Only scalar settings become parameters; lists and nested objects become parameter
            // sets, and the ConfigurationIgnore properties appear in neither.
            CollectionAssert.AreEquivalent(new[] { "Source", "Interval", "Limit", "Mode", "Password", "FastNote" }, config.Parameters.Select(x => x.Name));

            var source = Param(config, "Source");
            Assert.IsTrue(source.IsRequired);
            // MaxLength maps to Maximum, as text.
            Assert.AreEqual("20", source.Maximum);
            Assert.AreEqual("Where to read from.", source.Tooltip);
            var interval = Param(config, "Interval");
            // DefaultValue supplies the initial value and Range the bounds, all as strings.
            Assert.AreEqual(new[] { "30", "1", "600" }, new[] { interval.Value, interval.Minimum, interval.Maximum });
            Assert.IsFalse(Param(config, "Limit").IsRequired);
            Assert.IsTrue(Param(config, "Mode").IsEnum);
            // An enum parameter starts at its zero value, Off.
            Assert.AreEqual("Off", Param(config, "Mode").Value);
            Assert.IsTrue(Param(config, "Password").GetsEncrypted);
            var rule = Param(config, "FastNote").Visibility.VisibleProperties.Single();
            Assert.AreEqual("Mode", rule.PropertyName);
            CollectionAssert.AreEqual(new[] { "Fast" }, rule.VisibleValues);
            // A parameter without VisibleWhen has no visibility rule at all, rather than an empty
            // one.
            Assert.IsNull(Param(config, "Source").Visibility);

            var tags = Set(config, "Tags");
            Assert.IsTrue(tags.IsCollection);
            // A list of strings is a collection set whose class name is the element type.
            Assert.AreEqual("System.String", tags.ClassName);
            var targets = Set(config, "Targets");
            Assert.AreEqual(2, targets.Minimum);
            // CollectionLength(2) gives both a minimum and two ready-made members, each described
            // by TestTarget's parameters in declaration order.
            Assert.AreEqual(2, targets.ParameterSets.Count);
            CollectionAssert.AreEqual(new[] { "Address", "Port" }, targets.ParameterSets[0].Parameters.Select(x => x.Name));
            Assert.AreEqual("Tests.dll", targets.AssemblyFile);
            Assert.IsFalse(Set(config, "Primary").IsCollection);

            var points = Set(Set(config, "Readings"), "Points");
            // RequiredDataPointList works one level down, on the Points list inside Readings, and
            // names each pre-made point.
            Assert.AreEqual(2, points.Minimum);
            CollectionAssert.AreEqual(new[] { "Inlet", "Outlet" }, points.ParameterSets.Select(x => Param(x, "Name").Value));

            // An array's required members are described by its element type.
            var level = Set(ConfigurationBase.CreateParameterSetForCollectionMember(typeof(TestLevels)), "Levels").ParameterSets.Single();
            Assert.AreEqual(typeof(int).AssemblyQualifiedName, Param(level, "Value").Type);
        }

        [Test]
        public void InstantiateInstanceHydratesParametersNestedObjectsAndCollections()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            config.Id = 12;
            Param(config, "Source").Value = "db";
            Param(config, "Mode").Value = "Slow";
            // These collections start empty, so a member is added with
            // CreateParameterSetForCollectionMember before its Value parameter can be set.
            Set(config, "Tags").ParameterSets.Add(ConfigurationBase.CreateParameterSetForCollectionMember(typeof(string)));
            Param(Set(config, "Tags").ParameterSets[0], "Value").Value = "north";
            Set(config, "Rates").ParameterSets.Add(ConfigurationBase.CreateParameterSetForCollectionMember(typeof(decimal)));
            Param(Set(config, "Rates").ParameterSets[0], "Value").Value = "2.5";
            // Only the second pre-made target gets an address; the first is left unset.
            Param(Set(config, "Targets").ParameterSets[1], "Address").Value = "localhost";
            Param(Set(config, "Primary"), "Port").Value = "8080";

            // InstantiateInstance converts each string to the property type, so 2.5 becomes a
            // decimal and Slow the enum member.
            var processor = (SampleProcessor)config.InstantiateInstance();

            // Name and ConfigurationId come from the configuration itself, not from parameters.
            Assert.AreEqual("Sample", processor.Name);
            Assert.AreEqual(12, processor.ConfigurationId);
            Assert.AreEqual("db", processor.Source);
            // Interval was never set, so its default of 30 carries through; Limit had no value and
            // stays null.
            Assert.AreEqual(30, processor.Interval);
            Assert.IsNull(processor.Limit);
            Assert.AreEqual(TestMode.Slow, processor.Mode);
            CollectionAssert.AreEqual(new[] { "north" }, processor.Tags);
            CollectionAssert.AreEqual(new[] { 2.5m }, processor.Rates);
            // The unset first target is still created, with a null Address.
            Assert.AreEqual(new[] { null, "localhost" }, processor.Targets.Select(x => x.Address).ToArray());
            // Nested objects the processor does not create itself are attached to it.
            Assert.AreEqual(8080, processor.Primary.Port);
            CollectionAssert.AreEqual(new[] { "Inlet", "Outlet" }, processor.Readings.Points.Select(x => x.Name));
        }

        [Test]
        public void AParameterStillEncryptedIsRefused()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            Param(config, "Password").Value = "cipher";
            Param(config, "Password").IsEncrypted = true;

            // A value flagged IsEncrypted is refused rather than passed to the processor as cipher
            // text.
            var ex = Assert.Throws<ApplicationException>(() => config.InstantiateInstance());
            StringAssert.Contains("The parameter Password is still encrypted", ex.Message);
        }

        [Test]
        public void SynchronizeBringsAStoredConfigurationInLineWithTheType()
        {
            // The stored copy is made to differ: another id and name, Interval removed, an
            // Obsolete parameter added and a nested Maximum changed, while current gets a new
            // tooltip and an encryption vector.
            var stored = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            stored.Id = 7;
            stored.Name = "Old";
            stored.Parameters.RemoveAll(x => x.Name == "Interval");
            stored.Parameters.Add(new Parameter { Name = "Obsolete" });
            Param(Set(stored, "Primary"), "Port").Maximum = "1";
            var current = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            Param(current, "Source").Tooltip = "New tip";
            Param(current, "Password").IsEncrypted = true;
            Param(current, "Password").Vector = "vector";

            stored.Synchronize(current);

            // After syncing, the name, parameter names, tooltip, vector and nested Maximum all
            // follow current, while the stored id is kept on the re-added Interval parameter.
            Assert.AreEqual("Sample", stored.Name);
            CollectionAssert.AreEquivalent(current.Parameters.Select(x => x.Name), stored.Parameters.Select(x => x.Name));
            Assert.AreEqual(7, Param(stored, "Interval").ParentProcessConfigurationId);
            Assert.AreEqual("New tip", Param(stored, "Source").Tooltip);
            Assert.AreEqual("vector", Param(stored, "Password").Vector);
            // current's Primary Port has no Maximum, so the changed stored value is cleared rather
            // than kept.
            Assert.IsNull(Param(Set(stored, "Primary"), "Port").Maximum);
        }

        [Test]
        public void CloneCopiesAParameterSetDeeply()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            var readings = Set(config, "Readings");
            // Readings borrows FastNote's visibility so the clone's copy of it can be checked.
            readings.Visibility = Param(config, "FastNote").Visibility;
            var password = Param(config, "Password");
            password.Value = "cipher";
            password.IsEncrypted = true;
            password.Vector = "vector";

            var copy = readings.Clone();
            var passwordCopy = password.Clone();
            var noteCopy = Param(config, "FastNote").Clone();

            Assert.AreEqual("Mode", copy.Visibility.VisibleProperties.Single().PropertyName);
            Assert.AreEqual("Mode", noteCopy.Visibility.VisibleProperties.Single().PropertyName);
            Assert.AreEqual(new object[] { "cipher", true, "vector" }, new object[] { passwordCopy.Value, passwordCopy.IsEncrypted, passwordCopy.Vector });

            var points = Set(copy, "Points");
            // Nested sets and their parameters are new objects in the copy, yet keep their values
            // and minimum.
            Assert.AreNotSame(Set(readings, "Points"), points);
            Assert.AreNotSame(Param(Set(readings, "Points").ParameterSets[0], "Name"), Param(points.ParameterSets[0], "Name"));
            CollectionAssert.AreEqual(new[] { "Inlet", "Outlet" }, points.ParameterSets.Select(x => Param(x, "Name").Value));
            Assert.AreEqual(2, points.Minimum);
        }

        [Test]
        public void ScheduleValidatesOnlyItsActivePattern()
        {
            // With the default schedule type the interval pattern's zero interval is the one
            // error; after switching to Weekly, with Monday chosen, that zero no longer counts.
            var schedule = new Schedule { Description = "Every minute" };
            Assert.IsEmpty(GenericValidator.ValidateItem(schedule));

            schedule.IntervalPattern.Interval = 0;
            schedule.WeeklyPattern.DaysOfWeek.Add(DayOfWeek.Monday);
            Assert.AreEqual(1, GenericValidator.ValidateItem(schedule).Count);

            schedule.ScheduleType = ScheduleType.Weekly;
            Assert.IsEmpty(GenericValidator.ValidateItem(schedule));

            schedule.ScheduleType = ScheduleType.Monthly;
            schedule.MonthlyPattern.DayOfMonth = 32;
            schedule.Description = null;
            // Under Monthly, day 32 and the missing description give two results.
            Assert.AreEqual(2, GenericValidator.ValidateItem(schedule).Count);
        }

        [Test]
        public void AProcessConfigurationRunningOnAScheduleNeedsOne()
        {
            var config = ProcessConfiguration.ExtractConfiguration(typeof(SampleProcessor));
            config.RunsOnSchedule = true;
            // RunsOnSchedule without a ScheduleId or Schedule is the single error.
            Assert.AreEqual("A schedule is required when the process runs on a schedule.", GenericValidator.ValidateItem(config).Single().Message);

            config.ScheduleId = 3;
            Assert.IsEmpty(GenericValidator.ValidateItem(config));

            config.ScheduleId = null;
            // A Schedule object serves in place of a ScheduleId; the one remaining result follows
            // the missing ClassName.
            config.Schedule = new Schedule { Description = "Hourly" };
            config.ClassName = null;
            Assert.AreEqual(1, GenericValidator.ValidateItem(config).Count);
        }

        [Test]
        public void RestConfigurationExtractsAndInstantiatesAProvider()
        {
            // IsLicensed is read from the provider's own IsLicensed, and the name starts as New
            // Configuration, which InstantiateProvider copies to the provider along with Route.
            var config = RestConfiguration.ExtractConfiguration<TestRestProvider>();
            Assert.IsTrue(config.IsLicensed);
            Assert.AreEqual("New Configuration", config.Name);
            Param(config, "Route").Value = "/rooms";

            var provider = (TestRestProvider)config.InstantiateProvider();

            Assert.AreEqual("/rooms", provider.Route);
            Assert.AreEqual("New Configuration", provider.Name);
        }
    }
}
