/*
 * Checks what the machine-definition event args derive and copy: arc radius, incremental centre,
 * helical flag and angles, the tool-change copy constructors and the general settings defaults.
 * Build constructs an args type through its widest constructor that is not a copy constructor,
 * giving each parameter a distinct value and confirming that the matching property returns it.
 * AssertSameValues then compares every non-generic property of that original and its copy, while
 * the tool lists are checked by reference.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GaldeLia.EventArgs;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>
    /// The machine-definition event args that a machine definition reads: arcs, the copy
    /// constructors that add the job's tool lists, and the general settings.
    /// </summary>
    public class EventArgsTests
    {
        [Fact]
        public void ClockwiseArcGivesRadiusIncrementalCentreAndAngles()
        {
            // A quarter circle from (10, 0) down to (0, -10) about the origin, dropping in Z.
            CWInterpolationEventArgs arc = new CWInterpolationEventArgs(10, 0, 5, 0, -10, 4, 0, 0, 300, null);

            // Traced: start (10, 0), centre (0, 0), so radius 10 and incremental centre 0 − 10 =
            // −10 in X, 0 in Y; Z falls from 5 to 4, so helical; the angles are atan2(0, 10) = 0
            // and atan2(−10, 0) = −90 degrees.
            Assert.Equal(10, arc.Radius, 9);
            Assert.Equal(-10, arc.IncrementalCentreX, 9);
            Assert.Equal(0, arc.IncrementalCentreY, 9);
            Assert.True(arc.Helical);
            Assert.Equal(0, arc.StartPointAngle, 9);
            Assert.Equal(-90, arc.EndPointAngle, 9);
        }

        [Fact]
        public void CounterClockwiseArcGivesRadiusIncrementalCentreAndAngles()
        {
            // From (1, 5) about (1, 2) round to (-2, 2): radius 3, flat apart from noise in Z.
            CCWInterpolationEventArgs arc = new CCWInterpolationEventArgs(1, 5, 2, -2, 2, 2 + 1e-9, 1, 2, 300, null);

            // Traced: start (1, 5), centre (1, 2), so radius 3 and incremental centre (0, −3); the
            // 1e-9 change in Z stays inside the flat tolerance, so not helical; the angles are
            // atan2(3, 0) = 90 and atan2(0, −3) = 180 degrees.
            Assert.Equal(3, arc.Radius, 9);
            Assert.Equal(0, arc.IncrementalCentreX, 9);
            Assert.Equal(-3, arc.IncrementalCentreY, 9);
            Assert.False(arc.Helical);
            Assert.Equal(90, arc.StartPointAngle, 9);
            Assert.Equal(180, arc.EndPointAngle, 9);
        }

        [Fact]
        public void ToolChangeCopyKeepsEveryValueAndAddsTheToolLists()
        {
            ToolChangeEventArgs original = Build<ToolChangeEventArgs>();
            ReadOnlyCollection<double> numbers = new List<double> { 1, 2 }.AsReadOnly();
            ReadOnlyCollection<string> names = new List<string> { "T1", "T2" }.AsReadOnly();
            ReadOnlyCollection<double> offsets = new List<double> { 11, 12 }.AsReadOnly();

            // The copy constructor takes the built original plus the three tool lists that the
            // original lacks.
            ToolChangeEventArgs copy = new ToolChangeEventArgs(original, numbers, names, offsets);

            AssertSameValues(original, copy);
            // The copy stores the very collection instances passed in, not copies of them.
            Assert.Same(numbers, copy.ToolNumbers);
            Assert.Same(names, copy.ToolNames);
            Assert.Same(offsets, copy.ToolOffsets);
            // Building the copy leaves the original's ToolNumbers null.
            Assert.Null(original.ToolNumbers);
        }

        [Fact]
        public void FirstPositionAfterToolChangeCopyKeepsEveryValueAndAddsTheToolLists()
        {
            FirstPositionAfterToolChangeEventArgs original = Build<FirstPositionAfterToolChangeEventArgs>();
            ReadOnlyCollection<double> numbers = new List<double> { 3 }.AsReadOnly();
            ReadOnlyCollection<string> names = new List<string> { "T3" }.AsReadOnly();

            FirstPositionAfterToolChangeEventArgs copy = new FirstPositionAfterToolChangeEventArgs(original, numbers, names);

            AssertSameValues(original, copy);
            Assert.Same(numbers, copy.ToolNumbers);
            Assert.Same(names, copy.ToolNames);
        }

        [Fact]
        public void DrillFirstHoleAfterToolChangeCopyKeepsEveryValueAndAddsTheToolLists()
        {
            DrillFirstHoleAfterToolChangeEventArgs original = Build<DrillFirstHoleAfterToolChangeEventArgs>();
            ReadOnlyCollection<double> numbers = new List<double> { 4 }.AsReadOnly();
            ReadOnlyCollection<string> names = new List<string> { "T4" }.AsReadOnly();

            DrillFirstHoleAfterToolChangeEventArgs copy = new DrillFirstHoleAfterToolChangeEventArgs(original, numbers, names);

            AssertSameValues(original, copy);
            Assert.Same(numbers, copy.ToolNumbers);
            Assert.Same(names, copy.ToolNames);
        }

        [Fact]
        public void GeneralSettingsStartWithALargeMaximumArcRadius()
        {
            // The constructor argument sets Metric, and the arc radius limits start at 0 and
            // 100000.
            GaldeLia.EventArgs.GeneralSettingsEventArgs settings = new GaldeLia.EventArgs.GeneralSettingsEventArgs(true);

            Assert.Equal(100000, settings.MaximumArcRadius);
            Assert.True(settings.Metric);
            Assert.Equal(0, settings.MinimumArcRadius);
        }

        /// <summary>
        /// Builds an instance through the constructor that takes the single values, each value
        /// distinct, and checks that each property named after a parameter gives that value back.
        /// </summary>
        private static T Build<T>()
        {
            // Skips constructors whose first parameter is T itself, so for ToolChangeEventArgs the
            // (original, lists) copy constructor is not chosen; of the rest, the one with the most
            // parameters wins.
            ConstructorInfo constructor = typeof(T).GetConstructors()
                .OrderByDescending(candidate => candidate.GetParameters().Length)
                .First(candidate => candidate.GetParameters()[0].ParameterType != typeof(T));
            ParameterInfo[] parameters = constructor.GetParameters();
            object[] values = new object[parameters.Length];
            for (int index = 0; index < parameters.Length; index++)
            {
                Type type = parameters[index].ParameterType;
                // Values follow the parameter index, so a property wired to the wrong parameter
                // fails: a double at index 2 gets 2.5, an int at index 2 gets 2, a string gets
                // "value2"; other types stay null.
                if (type == typeof(double)) values[index] = index + 0.5;
                else if (type == typeof(int)) values[index] = index;
                else if (type == typeof(string)) values[index] = "value" + index;
                else if (type == typeof(bool)) values[index] = values.Count(value => value is bool) % 2 == 0;
                else if (type.IsEnum)
                {
                    Array members = Enum.GetValues(type);
                    // Index modulo member count: a three-member enum at index 4 gets its member at
                    // position 1, so values can repeat.
                    values[index] = members.GetValue(index % members.Length);
                }
            }
            T instance = (T)constructor.Invoke(values);

            for (int index = 0; index < parameters.Length; index++)
            {
                // firstXPosition becomes positionX, which matches property PositionX ignoring
                // case; Single throws if a parameter name matches no property or several.
                string name = Regex.Replace(parameters[index].Name, "^first([XYZ])Position$", "position$1");
                PropertyInfo property = typeof(T).GetProperties()
                    .Single(candidate => string.Equals(candidate.Name, name, StringComparison.OrdinalIgnoreCase));
                Assert.Equal(values[index], property.GetValue(instance, null));
            }
            return instance;
        }

        private static void AssertSameValues<T>(T original, T copy)
        {
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                // Generic-typed properties, the ReadOnlyCollection tool lists, are skipped because
                // the copy carries new lists while the original has none.
                if (!property.PropertyType.IsGenericType)
                {
                    Assert.Equal(property.GetValue(original, null), property.GetValue(copy, null));
                }
            }
        }
    }
}
