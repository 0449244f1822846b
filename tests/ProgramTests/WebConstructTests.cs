/*
 * Checks the page beside the test assembly against OprateBasic's public methods, and checks
 * Object2String output both as exact text and by parsing it as JSON.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using webConstruct;
using Xunit;

namespace ProgramTests
{
    public class WebConstructTests
    {
        [Fact]
        public void Page_beside_the_assembly_calls_only_public_methods_of_OprateBasic()
        {
            string page = Path.Combine(Path.GetDirectoryName(typeof(OprateBasic).Assembly.Location), "web", "index.html");
            Assert.True(File.Exists(page));

            // Captures the method name in each window.external call, and exactly two such calls
            // must appear.
            MatchCollection calls = Regex.Matches(File.ReadAllText(page), @"window\.external\.(\w+)\(");
            Assert.Equal(2, calls.Count);
            foreach (Match call in calls)
            {
                // GetMethod returns null when no public instance method has that name, which fails
                // the test.
                Assert.NotNull(typeof(OprateBasic).GetMethod(call.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance));
            }
        }

        public class Sample
        {
            public string Name { get; set; }
            public string Quote { get; set; }
        }

        [Fact]
        public void Object2String_writes_each_property_and_closes_with_fang()
        {
            string str = OprateBasic.Object2String(new Sample { Name = "abc", Quote = "say \"hi\"" });

            // Double quotes inside values come out as single quotes, and a fang entry of 1 closes
            // the object.
            Assert.Equal("{\"Name\": \"abc\",\"Quote\": \"say 'hi'\",\"fang\": 1}", str);

            // Backslashes and line breaks must survive a JSON parse unchanged.
            JsonElement root = JsonDocument.Parse(OprateBasic.Object2String(new Sample { Name = @"C:\web\index.html", Quote = "a\r\nb" })).RootElement;
            Assert.Equal(@"C:\web\index.html", root.GetProperty("Name").GetString());
            Assert.Equal("a\r\nb", root.GetProperty("Quote").GetString());
        }

        [Fact]
        public void Object2String_throws_on_a_null_value()
        {
            // Quote stays null here, so the conversion throws.
            Assert.Throws<NullReferenceException>(() => OprateBasic.Object2String(new Sample { Name = "abc" }));
        }
    }
}
