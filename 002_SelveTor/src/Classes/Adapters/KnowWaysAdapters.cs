/*
 * Lists the ways a customer can learn of the shop, one text per row. The adapter keeps its own
 * copy of the sequence. GetView inflates ctrl_KnowWayItem only when no row is recycled, then
 * applies the regular font and the way text on every bind.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using SelveTor.WebService;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Ways a customer can find the shop; each row shows the way's text.
    /// </summary>
    public class KnowWaysAdapters : BaseAdapter<KnowWaysClass>
    {
        Activity context;
        List<KnowWaysClass> lstList;

        public KnowWaysAdapters(Activity _context, IEnumerable<KnowWaysClass> _list)
        {
            this.context = _context;
            // ToList takes a snapshot, so items added to the caller's collection later do not
            // appear here.
            this.lstList = _list.ToList();
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            // Position doubles as the id, so an id belongs to a row slot and not to a way.
            return position;
        }

        public override KnowWaysClass this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.ctrl_KnowWayItem, parent, false);

            TextView lblWayText = view.FindViewById<TextView>(Resource.Id.lblWayText);
            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblWayText, FontName = 0, FontStyle = 0 });
            // The font is set on every call, so a recycled row gets it again.
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            lblWayText.Text = this[position].WayText;
            return view;
        }
    }
}
