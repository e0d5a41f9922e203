/*
 * Streams a stored recording to the signed-in user as MP3. The record and the recordings-folder
 * setting are both looked up under the session's RelationId, and the file path is built from them.
 * An MP3 copy beside the source is made with the lame encoder the first time it is requested and
 * reused after that. A missing row or a missing source file ends the request with 404.
 */
using System;
using System.Web;
using System.Linq;
using System.IO;
using System.Web.SessionState;
using System.Global;
using IT.LanbeBex_Lib;
using IT.Data;

namespace IT
{
    /// <summary>
    /// Descripción breve de ConvertToMp3
    /// </summary>
    public class ConvertToMp3 : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "audio/mpeg";
            // A missing id parameter converts to 0; a non-numeric one throws.
            int id = Convert.ToInt32(context.Request["id"]);
            Guid RelationId = SessionEx.Users.RelationId();
            using (var db = new LanbeBexEntities())
            {
                var model = db.evRecord.SingleOrDefault(p => p.RelationId == RelationId && p.evRecordId == id);
                var path = db.Setting.SingleOrDefault(p => p.RelationId == RelationId && p.TypeId == (Byte)Setting.TSettingType.stRecord);
                if (model == null || path == null)
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                // The parts are joined with no separators added, so the setting value and the
                // record path must already end in one.
                string ResultPath = path.Value + model.Path + model.Name;
                if (!File.Exists(ResultPath))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                string mp3Path = ResultPath + ".mp3";
                // The encoder runs only when no ".mp3" sibling exists yet, and the request waits
                // until it exits.
                if (!File.Exists(mp3Path))
                {
                    using (var lame = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("lame", "--quiet \"" + ResultPath + "\" \"" + mp3Path + "\"") { UseShellExecute = false }))
                    {
                        lame.WaitForExit();
                    }
                }
                context.Response.TransmitFile(mp3Path);
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
