/*
 * Builds a short HTML error page that shows the text in the message field, with an optional line
 * naming the operation.
 */
using System;

namespace SelteRio
{
    public class ResultNo
    {
        public string message = "";
        public ResultNo()
        { }
        public string ToStr(string optional)
        {
            String str = "<html><body>";
            // The operation line appears only for a non-empty argument; a null argument throws,
            // because Equals is called on it.
            if (!optional.Equals("")) str += "Operazione: " + optional + "</br>";
            str += "Impossibile eseguire l'operazione</br>";
            str += "</br>";
            str += "Errore: " + message + "</br>";
            str += "</body></html>";
            return str;
        }

    }
}
