/*
 * Runs the gallery page end to end against a live server and a MySQL videos table. Each test seeds
 * rows through Sql and Store, loads the page with Open, then replays postbacks with Press, which
 * copies the hidden fields out of the last response held in _html. Tag and Text read a control's
 * opening tag or span text by id, and PopupShown reads the popup panel's inline display style.
 * Open must run before the first Press, because Press builds its form from _html.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using MySql.Data.MySqlClient;
using Xunit;

namespace Galeria2.Tests
{
    /// <summary>
    /// Drives Galeria.aspx, served by start.sh, as a browser does: GET, then POST the form's
    /// hidden fields with a button pressed.
    /// </summary>
    public class GaleriaPageTests
    {
        private const string Page = "http://127.0.0.1:8080/Galeria.aspx";
        private const string Database = "Server=127.0.0.1;Port=3307;Database=galeria;Uid=galeria;Pwd=galeria;CharSet=utf8mb4";
        /// <summary>
        /// Cookies set by earlier responses are sent with later requests, as a browser would.
        /// </summary>
        private readonly HttpClient _browser = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        private string _html;

        public GaleriaPageTests()
        {
            // xUnit builds a new instance for each test, so each test starts with an empty table.
            Sql("DELETE FROM videos");
        }

        private static long Sql(string sql, params string[] values)
        {
            using (var conexion = new MySqlConnection(Database))
            using (var comando = new MySqlCommand(sql, conexion))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    comando.Parameters.AddWithValue("@p" + i, values[i]);
                }
                conexion.Open();
                return System.Convert.ToInt64(comando.ExecuteScalar());
            }
        }

        private static void Store(string id, string title, string descripcion)
        {
            Sql("INSERT INTO videos (id_url, url, title, descripcion, url_Img) VALUES (@p0, @p1, @p2, @p3, @p4)",
                id, "https://youtu.be/" + id, title, descripcion, "https://img.test/" + id + ".jpg");
        }

        private void Open()
        {
            _html = _browser.GetStringAsync(Page).Result;
        }

        private void Press(string button, string text = "")
        {
            // Only hidden inputs written with exactly this attribute order (type, name, id, value)
            // are collected, as raw markup text. A repeated name would make ToDictionary throw.
            var form = Regex.Matches(_html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            // The text box is always posted, and is empty by default. The pressed button is sent
            // with a non-empty value, and the presence of its name is how the postback tells which
            // button was clicked.
            form["txtUrlVideo"] = text;
            form[button] = "x";
            var response = _browser.PostAsync(Page, new FormUrlEncodedContent(form)).Result;
            _html = response.Content.ReadAsStringAsync().Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        }

        private string Tag(string id)
        {
            // Returns an empty string when no element has that id.
            return Regex.Match(_html, "<[^>]* id=\"" + id + "\"[^>]*>").Value;
        }

        private string Text(string id)
        {
            // Lazy and across newlines, so it stops at the first closing span after the id.
            return Regex.Match(_html, "id=\"" + id + "\">(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>
        /// Needs the rendered style to contain "display:block" written with no space.
        /// </summary>
        private bool PopupShown => Tag("pnpPopup_ShowUploadInfo").Contains("display:block");

        [Fact]
        public void GalleryShowsTheSixNewestVideosAsCards()
        {
            // Seeds seven rows, n = 0 to 6. Card 1 should hold video 6 and card 6 video 1 (n = 7 -
            // card), and video 0 must not appear at all.
            for (int n = 0; n <= 6; n++)
            {
                Store("video000000" + n, "Titulo " + n, "Descripcion " + n);
            }
            Open();
            for (int card = 1; card <= 6; card++)
            {
                int n = 7 - card;
                Assert.Contains("src=\"https://img.test/video000000" + n + ".jpg\"", Tag("img" + card));
                Assert.Equal("Titulo " + n, Text("lbl_Video_Title_" + card));
                Assert.Equal("Descripcion " + n, Text("lbl_Video_Desc_" + card));
            }
            Assert.DoesNotContain("Titulo 0", _html);
            Assert.False(PopupShown);
        }

        [Fact]
        public void CardButtonShowsTheVideoInThePopup()
        {
            // The description is 300 characters with "&" at index 199, so the expected
            // 200-character cut ends exactly on that "&" before it is encoded.
            string title = "Tom & Jerry <\"clásico\">";
            string descripcion = "<b>" + new string('x', 196) + "&" + new string('y', 100);
            Store("aB3dE5fG7hJ", "otro", "otro");
            // Stored last, this row is expected on card 1, so btn_1 opens it rather than the first
            // row.
            Store("Xy_9-kLmN0p", title, descripcion);
            Open();
            Press("btn_1");
            Assert.True(PopupShown);
            Assert.Equal(HttpUtility.HtmlEncode(title), Text("lbl_Video_Title_Modal"));
            Assert.Equal(HttpUtility.HtmlEncode(descripcion.Substring(0, 200)), Text("lbl_Video_desc_Modal"));
            Assert.Contains("src=\"https://www.youtube.com/embed/Xy_9-kLmN0p?controls=0\"", Tag("iframeModal"));
        }

        [Fact]
        public void CloseButtonHidesThePopup()
        {
            Store("aB3dE5fG7hJ", "Paseo", "Costa");
            Open();
            Press("btn_1");
            // Posts back the hidden fields taken from the response that showed the popup.
            Press("btncloseActividado");
            Assert.False(PopupShown);
            Assert.Equal("Paseo", Text("lbl_Video_Title_1"));
        }

        [Fact]
        public void EmptyCardButtonKeepsThePopupClosed()
        {
            Store("aB3dE5fG7hJ", "Paseo", "Costa");
            Open();
            // With one video stored, card 2 is empty.
            Press("btn_2");
            Assert.False(PopupShown);
        }

        [Fact]
        public void AddingAnAddressStoresTheVideoAndShowsItsCard()
        {
            Store("Qw12Er34Ty5", "Pan", "Receta");
            Open();
            // Only Pan is seeded, so the expected title and text on card 1 come from adding this
            // address, and Pan moves to card 2.
            Press("btnnadir", "https://www.youtube.com/watch?v=aB3dE5fG7hJ");
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM videos WHERE id_url = 'aB3dE5fG7hJ' AND url = @p0", "https://www.youtube.com/watch?v=aB3dE5fG7hJ"));
            Assert.Contains("src=\"https://i.ytimg.com/vi/aB3dE5fG7hJ/mqdefault.jpg\"", Tag("img1"));
            Assert.Equal("Paseo por la costa", Text("lbl_Video_Title_1"));
            Assert.Equal("Un paseo corto por la costa al atardecer.", Text("lbl_Video_Desc_1"));
            Assert.Equal("Pan", Text("lbl_Video_Title_2"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("https://www.youtube.com/watch?v=zZ98yX76wV5")]
        public void EmptyBoxOrUnknownVideoAddsNothingAndTheGalleryStillShows(string address)
        {
            Store("Qw12Er34Ty5", "Pan", "Receta");
            Open();
            Press("btnnadir", address);
            // The count stays at the one seeded row.
            Assert.Equal(1, Sql("SELECT COUNT(*) FROM videos"));
            Assert.Equal("Pan", Text("lbl_Video_Title_1"));
        }
    }
}
