/*
 * Keeps a gallery of YouTube videos in MySQL and shows up to six of them in fixed slots, each slot
 * being an image and three labels. On the first request, and after each add, SelectVideo reads the
 * stored rows and fills the slots in row order. Adding a URL works in four steps: btnnadir_Click
 * gets the id through Utilidad, blocks on GetDetallevideoUrl to fetch the snippet metadata, stores
 * it with insertVideo, then reloads the slots. A slot button passes that slot's label texts to
 * MostrarVideo, which fills the modal and embeds the player. The slot buttons therefore depend on
 * the labels keeping their text across postbacks. Database failures are not thrown; they set
 * Session["GuardoNF"] to "N".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Net.Http;
using MySql.Data.MySqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;


namespace Galeria2
{
    public partial class Galeria : System.Web.UI.Page
    {
        /// <summary>
        /// One helper per page instance, used here only to pull the video id out of the typed URL.
        /// </summary>
        private Utilidad _Utilidad = new Utilidad();
        protected void Page_Load(object sender, EventArgs e)
        {

           
            // Postbacks skip the reload: the slot buttons read the labels as they already are, and
            // the add button reloads by itself.
            if (!IsPostBack)
            {
                SelectVideo();
            }

        }
        protected void btnnadir_Click(object sender, EventArgs e)
        {
            // An empty box skips the fetch and insert, but the slots are still reloaded below.
            if (this.txtUrlVideo.Text.Length > 0)
            {
               
                    var url = this.txtUrlVideo.Text;
                    // Utilidad returns an empty string for a non-YouTube host or a URL without a
                    // valid 11-character id; that value is passed on unchanged.
                    string idVideo = _Utilidad.GetYouTubeVideoIdFromUrl(url);

                    // Task.Run moves the async call onto the thread pool, and .Result blocks this
                    // request until the HTTP call ends; an exception inside the call surfaces here
                    // wrapped in an AggregateException.
                    Item Video = System.Threading.Tasks.Task.Run(() => GetDetallevideoUrl(idVideo)).Result;
                    // No item comes back for an id the API does not know or a failed request: nothing is stored.
                    if (Video != null)
                    {
                        string Titulo = Video.snippet.title;
                        string _description = Video.snippet.description;
                        // Only the medium thumbnail is kept; SelectVideo later uses it as the slot
                        // image.
                        string _url_Img = Video.snippet.thumbnails.medium.url;
                        insertVideo(idVideo, url, Titulo, _description, _url_Img);
                    }
              
            }
            // Runs whether or not anything was added, so the slots always reflect the table after
            // the click.
            this.SelectVideo();
            
        }
        /// <summary>
        /// Slots follow the order of the rows the procedure returns: row 1 goes to slot 1, and so
        /// on. When fewer than six rows come back, the remaining slots keep whatever they held. A
        /// seventh or later row is read but changes nothing, because the counter then matches no
        /// case.
        /// </summary>
        public void SelectVideo()
        {

            MySqlConnection conexion = null;
            MySqlCommand comando = null;

            try
            {
                // insertVideo uses the same connection string name, so reads and writes go to the
                // same database.
                conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConecTVideo"].ConnectionString);
                comando = new MySql.Data.MySqlClient.MySqlCommand("SelectVideos", conexion);
                comando.CommandType = CommandType.StoredProcedure;

                conexion.Open();
                MySqlDataReader registro = comando.ExecuteReader();
                string url_video = "";
                string titulo = "";
                string descripcion = "";
                string url_Img = "";
                // One-based slot counter, advanced once per row whatever the switch did.
                int item = 1;
                while (registro.Read())
                {
                    // These column names must match what the procedure returns; a missing column
                    // throws and lands in the catch below.
                    url_video = registro["id_url"].ToString();
                    titulo = registro["title"].ToString();
                    descripcion = registro["descripcion"].ToString();
                    url_Img = registro["url_Img"].ToString(); 

                    switch (item)
                    {
                        case 1:
                            ((HtmlImage)form1.FindControl("img1")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_1.Text = url_video;
                            // Title and description are HTML-encoded into the labels. MostrarVideo
                            // decodes them again before building the modal, so the text is not
                            // encoded twice. The id label is stored as is.
                            this.lbl_Video_Title_1.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_1.Text = HttpUtility.HtmlEncode(descripcion);
                            break;

                        case 2:
                            ((HtmlImage)form1.FindControl("img2")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_2.Text = url_video;
                            this.lbl_Video_Title_2.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_2.Text = HttpUtility.HtmlEncode(descripcion);
                            break;

                        case 3:
                            ((HtmlImage)form1.FindControl("img3")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_3.Text = url_video;
                            this.lbl_Video_Title_3.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_3.Text = HttpUtility.HtmlEncode(descripcion);
                            break;

                        case 4:
                            ((HtmlImage)form1.FindControl("img4")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_4.Text = url_video;
                            this.lbl_Video_Title_4.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_4.Text = HttpUtility.HtmlEncode(descripcion);
                            break;

                        case 5:
                            ((HtmlImage)form1.FindControl("img5")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_5.Text = url_video;
                            this.lbl_Video_Title_5.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_5.Text = HttpUtility.HtmlEncode(descripcion);
                            break;

                        case 6:
                            ((HtmlImage)form1.FindControl("img6")).Attributes["src"] = url_Img;
                            this.lbl_Video_id_6.Text = url_video;
                            this.lbl_Video_Title_6.Text = HttpUtility.HtmlEncode(titulo);
                            this.lbl_Video_Desc_6.Text = HttpUtility.HtmlEncode(descripcion);
                            break;
                    }
                    // Example: the fourth row leaves item at 4 and fills slot 4; the increment
                    // then makes it 5 for the next row.
                    item++;
                    Console.WriteLine(registro.GetString(0));
                }
            }
            catch (Exception ex)
            {
                // A failure at any point ends the loop; slots filled before it keep their values,
                // and the only trace left is this session value.
                Session["GuardoNF"] = "N";
            }
            finally
            {
                // The null checks cover a failure before the command or connection was created;
                // the finally block runs on success and on failure alike.
                comando?.Dispose();
                conexion?.Close();
            }


        }
        /// <summary>
        /// Each parameter name must match the procedure's parameter; sizes are 100 for the id and
        /// 2000 for the other fields. Nothing is returned, so the caller learns of a failure only
        /// through the session flag.
        /// </summary>
        public void insertVideo(string idVideo, string urlVideo, string Titulo, string _description, string _url_Img)
        {
            MySqlConnection conexion = null;
            MySqlCommand comando = null;

            try

            {
                conexion = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConecTVideo"].ConnectionString);
                comando = new MySql.Data.MySqlClient.MySqlCommand("InsertVideos", conexion);
                comando.CommandType = CommandType.StoredProcedure;
                //--------------parametros--------------------
                comando.Parameters.Add("_id_url",MySqlDbType.String,100);
                comando.Parameters.Add("_url", MySqlDbType.String, 2000);
                comando.Parameters.Add("_title", MySqlDbType.String, 2000);
                comando.Parameters.Add("_descripcion", MySqlDbType.String, 2000);
                comando.Parameters.Add("_url_Img", MySqlDbType.String, 2000);
                //---------------valores-----------------------

                comando.Parameters["_id_url"].Value = idVideo;
                // Values are set by name after all the parameters exist, so the order of the Add
                // calls does not matter.
                comando.Parameters["_url"].Value = urlVideo;
                comando.Parameters["_title"].Value = Titulo;
                comando.Parameters["_descripcion"].Value = _description; 
                comando.Parameters["_url_Img"].Value = _url_Img;

                conexion.Open();
                comando.ExecuteNonQuery();
                // On success the connection closes here; on failure the finally block's Close
                // handles it.
                conexion.Close();

            }

            catch (Exception ex)
            {
                // The add handler still reloads the slots after a failed insert, so the gallery
                // simply shows no new video.
                Session["GuardoNF"] = "N";
            }
            finally
            {
                comando?.Dispose();
                conexion?.Close();
            }

        }
        /// <summary>
        /// The request URL is the configured base address plus the id and query options. The
        /// response body is deserialized into RootObject and the first item is returned. On a
        /// non-success status, the list is still empty, so FirstOrDefault returns null.
        /// </summary>
        static public async Task<Item> GetDetallevideoUrl(string idVideo)
        {
            List<Item> ListaPrueba = new List<Item>();
            using (var httpClient = new HttpClient())
            {

                // The fields option trims the response to the id and the snippet parts that the
                // Item and Snippet classes map.
                string uri = ConfigurationManager.AppSettings["YouTubeApiVideos"] + "?id=" + idVideo + "&key=YOUR_API_KEY&part=snippet&fields=items(id,snippet(channelId,title,description,categoryId,thumbnails))";
                using (var response = await httpClient.GetAsync(uri))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        string apiResponse = await response.Content.ReadAsStringAsync();                       
                        
                        // Json.NET matches property names case-insensitively, so the response's
                        // "items" key fills Items.
                        ListaPrueba = JsonConvert.DeserializeObject<RootObject>(apiResponse).Items;
                        // One id is requested, so the first item, if any, is the video asked for.
                        return ListaPrueba.FirstOrDefault();

                    }
                    else
                    {
                        // Nothing was added to the list on this path, so the caller gets null and
                        // stores nothing.
                        return ListaPrueba.FirstOrDefault();
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing for an empty id, which is what a slot that was never filled holds, and the
        /// popup stays hidden. Otherwise the title and a description cut to 200 characters go into
        /// the modal, along with a player for the id.
        /// </summary>
        private void MostrarVideo(string idVideo, string Titulo, string _description)
        {
            if (idVideo.Length > 0)
            {
                // Decoding first means the 200-character cut counts real characters and cannot
                // split an entity such as "&amp;"; the text is encoded again when written back.
                Titulo = HttpUtility.HtmlDecode(Titulo);
                _description = HttpUtility.HtmlDecode(_description);
              
                this.lbl_Video_Title_Modal.Text = HttpUtility.HtmlEncode(Titulo);
                // Example: a 350-character description keeps characters 0 to 199; one of 200
                // characters or fewer is shown whole.
                if (_description.Length > 200)
                {
                    this.lbl_Video_desc_Modal.Text = HttpUtility.HtmlEncode(_description.Substring(0, 200));
                }
                else
                {
                    this.lbl_Video_desc_Modal.Text = HttpUtility.HtmlEncode(_description);
                }

                // The embed address plays the id inside the iframe; controls=0 hides the player's
                // controls.
                string url = "https://www.youtube.com/embed/" + idVideo + "?controls=0";

                ((HtmlIframe)form1.FindControl("iframeModal")).Attributes["src"] = url;

            // Show is inside the id check, so the modal opens only when there is a video to show.
            mdlPopUpID_ShowUploadInfo.Show();
            }
        }
    
        protected void btncloseActividado_Click(object sender, EventArgs e)
        {
            mdlPopUpID_ShowUploadInfo.Hide();
        }

        /// <summary>
        /// Each slot button passes its own three labels, which SelectVideo filled.
        /// </summary>
        protected void btn_1_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_1.Text, this.lbl_Video_Title_1.Text, this.lbl_Video_Desc_1.Text);

        }

        protected void btn_2_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_2.Text, this.lbl_Video_Title_2.Text, this.lbl_Video_Desc_2.Text);
        }

        protected void btn_3_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_3.Text, this.lbl_Video_Title_3.Text, this.lbl_Video_Desc_3.Text);
        }

        protected void btn_4_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_4.Text, this.lbl_Video_Title_4.Text, this.lbl_Video_Desc_4.Text);
        }

        protected void btn_5_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_5.Text, this.lbl_Video_Title_5.Text, this.lbl_Video_Desc_5.Text);
        }

        protected void btn_6_Click(object sender, EventArgs e)
        {
            MostrarVideo(this.lbl_Video_id_6.Text, this.lbl_Video_Title_6.Text, this.lbl_Video_Desc_6.Text);
        }
    }
    //clases para traer el detalle del video
    public class Item
    {
        /// <summary>
        /// Mirrors one entry of the API's items array, holding the two parts asked for in the
        /// fields option.
        /// </summary>
        public string id { get; set; }
        public Snippet snippet { get; set; }
    }

    public class Snippet
    {
        public string channelId { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string categoryId { get; set; }
        public Thumbnails thumbnails { get; set; }

        
    }

    public class Thumbnails
    {
        /// <summary>
        /// The @ escapes the C# keyword so that the JSON key "default" binds to this property.
        /// </summary>
        public Default @default { get; set; }
        public Medium medium { get; set; }
        public High high { get; set; }
        public Standard standard { get; set; }
        public Maxres maxres { get; set; }

    }

    public class Localized
    {
        public string title { get; set; }
        public string description { get; set; }
    }

    public class Maxres
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Medium
    {
        /// <summary>
        /// Only this thumbnail size is read, in btnnadir_Click.
        /// </summary>
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Default
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class High
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Standard
    {
        public string url { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class RootObject
    {
        /// <summary>
        /// The property matches the response's lowercase "items" key because Json.NET name matching
        /// is case-insensitive.
        /// </summary>
        [JsonProperty("Items")]
        public List<Item> Items { get; set; }
    }

}
