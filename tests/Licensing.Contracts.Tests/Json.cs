using System.Text.Json;
using Xunit;

namespace GALTATEC.Licensing.Contracts.Tests
{
    /// <summary>
    /// Writes and reads contracts as the two sides do, with System.Text.Json's default options.
    /// </summary>
    internal static class Json
    {
        /// <summary>
        /// Writes value, reads it back and checks that what was read writes the same JSON, so no
        /// value set on it is lost on the way.
        /// </summary>
        public static T RoundTrip<T>(T value)
        {
            var json = JsonSerializer.Serialize(value);
            var back = JsonSerializer.Deserialize<T>(json)!;
            Assert.Equal(json, JsonSerializer.Serialize(back));
            return back;
        }

        /// <summary>
        /// Reads a contract whose JSON leaves every field out.
        /// </summary>
        public static T Empty<T>() => JsonSerializer.Deserialize<T>("{}")!;
    }
}
