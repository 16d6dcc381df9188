/*
 * Checks GetYouTubeVideoIdFromUrl on watch, short, scheme-less, youtu.be/v=, /v/ and
 * percent-encoded attribution_link addresses, which give the 11-character id. Embed addresses,
 * other hosts and 10-character ids give an empty string.
 */
using Xunit;

namespace Galeria2.Tests
{
    public class UtilidadTests
    {
        [Theory]
        [InlineData("https://www.youtube.com/watch?v=aB3dE5fG7hJ&t=10", "aB3dE5fG7hJ")]
        [InlineData("https://youtu.be/aB3dE5fG7hJ", "aB3dE5fG7hJ")]
        [InlineData("youtu.be/aB3dE5fG7hJ", "aB3dE5fG7hJ")]
        [InlineData("https://www.youtube.com/attribution_link?u=%2Fwatch%3Fv%3DaB3dE5fG7hJ%26feature%3Dshare", "aB3dE5fG7hJ")]
        [InlineData("https://youtu.be/v=aB3dE5fG7hJ", "aB3dE5fG7hJ")]
        [InlineData("https://www.youtube.com/v/aB3dE5fG7hJ", "aB3dE5fG7hJ")]
        [InlineData("https://www.youtube.com/embed/aB3dE5fG7hJ", "")]
        [InlineData("https://vimeo.com/watch?v=aB3dE5fG7hJ", "")]
        [InlineData("https://www.youtube.com/watch?v=aB3dE5fG7h", "")]
        public void GetYouTubeVideoIdFromUrl(string url, string id)
        {
            Assert.Equal(id, new Utilidad().GetYouTubeVideoIdFromUrl(url));
        }
    }
}
