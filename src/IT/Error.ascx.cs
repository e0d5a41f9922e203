/*
 * Shows or hides a message panel whose icon, text colour and CSS class name are chosen from an
 * ErrorTag value. A page calls one of the two ErrorList overloads. An active call reveals Panel1
 * and records that in eactivechecked; an inactive call hides the panel. Page_Load hides the panel
 * on any request where no active call has happened yet, so the panel appears only when a later
 * event handler calls ErrorList.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IT
{
    public partial class UserControl_Error : System.Web.UI.UserControl
    {
        /// <summary>
        /// This is a plain field that is not kept across requests, so it starts false on every
        /// request.
        /// </summary>
        public bool eactivechecked;

        /// <summary>
        /// It is written here but never read inside this class. The first overload sets values of
        /// the form "error error-*", and the second sets only "error-*".
        /// </summary>
        public string TCssCode { get; set; }

        public void ErrorList(bool EActive, string EMessage, ErrorTag EIcon)
        {
            // When EActive is false, the label text, image and TCssCode keep whatever they held
            // before; only the panel is hidden.
            if (EActive)
            {
                this.eactivechecked = EActive;
                Panel1.Visible = true;
                lblError.Text = EMessage;
                // An ErrorTag outside these six cases leaves Image1, TCssCode and the text colour
                // unchanged. Alert is the only case that uses black text, paired with the yellow
                // class.
                switch (EIcon)
                {
                    case ErrorTag.Messages:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/info.png";
                        TCssCode = "error error-blue";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Apply:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/apply.png";
                        TCssCode = "error error-green";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Edit:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/info.png";
                        TCssCode = "error error-blue";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Alert:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/alert.png";
                        TCssCode = "error error-yellow";
                        lblError.ForeColor = System.Drawing.Color.Black;
                        break;

                    case ErrorTag.Delete:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/delete.png";
                        TCssCode = "error error-red";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Nothing:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/Error/nothing.png";
                        TCssCode = "error error-grey";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;
                }
            }
            else
            {
                Panel1.Visible = false;
                this.eactivechecked = false;
            }
        }

        /// <summary>
        /// Clase para definir cass el error del control con los parametros EActive,EMessage,EIcon
        /// </summary>
        /// <param name="EActive">Bool para definir si esta activado que mensaje imprimir</param>
        /// <param name="EMessage">Mensaje principal</param>
        /// <param name="ELinkActive">Permitir habilatar o no el link</param>
        /// <param name="ELink">Texto del Link</param>
        /// <param name="EUrl">Direction del Link</param>
        /// <param name="EIcon">Icon de error a imprimir</param>
        public void ErrorList(bool EActive, string EMessage, bool ELinkActive, string ELink, string EUrl, ErrorTag EIcon)
        {
            if (EActive)
            {
                this.eactivechecked = EActive;
                Panel1.Visible = true;
                lblError.Text = EMessage;
                // The link's visibility follows ELinkActive, but its text and URL are assigned
                // either way.
                hplError.Visible = ELinkActive;
                hplError.Text = ELink;
                hplError.NavigateUrl = EUrl;
                // Images here come from ~/css/ErrorTag/ instead of ~/css/Error/. Edit maps to the
                // grey class here but to blue in the first overload, so the two overloads render
                // the same tag differently.
                switch (EIcon)
                {
                    case ErrorTag.Messages:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/info.png";
                        TCssCode = "error-blue";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Apply:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/apply.png";
                        TCssCode = "error-green";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Edit:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/info.png";
                        TCssCode = "error-grey";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Alert:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/alert.png";
                        TCssCode = "error-yellow";
                        lblError.ForeColor = System.Drawing.Color.Black;
                        break;

                    case ErrorTag.Delete:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/delete.png";
                        TCssCode = "error-red";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;

                    case ErrorTag.Nothing:
                        Image1.Visible = true;
                        Image1.ImageUrl = "~/css/ErrorTag/nothing.png";
                        TCssCode = "error-grey";
                        lblError.ForeColor = System.Drawing.Color.White;
                        break;
                }
            }
            else
            {
                Panel1.Visible = false;
                this.eactivechecked = false;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // This acts only when no active ErrorList call preceded it in the current request. In
            // that case the panel is forced hidden, whatever its markup or earlier state.
            if (!this.eactivechecked)
            {
                Panel1.Visible = this.eactivechecked;
            }
        }

        protected void Page_Unload(object sender, EventArgs e)
        {
        }
    }
}
