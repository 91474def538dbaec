using System.Collections.Generic;
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Accounts of a Novin terminal with an editable share in percent. The share is written back
    /// into the account item, where the settings dialog reads it on save.
    /// </summary>
    public class NovinPosAccountAdapter : BaseAdapter<SelveTor.Add_Items>
    {
        Activity context;
        List<SelveTor.Add_Items> lstList;

        public NovinPosAccountAdapter(Activity _context, List<SelveTor.Add_Items> _list)
        {
            this.context = _context;
            // The caller's list itself is kept, so edited shares reach it.
            this.lstList = _list;
        }

        public override int Count
        {
            get { return lstList.Count; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override SelveTor.Add_Items this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            var item = this[position];
            if (view == null)
                view = context.LayoutInflater.Inflate(Resource.Layout.ctrl_NovinPosAccountItem, parent, false);

            TextView lblCaption = view.FindViewById<TextView>(Resource.Id.lblCaption_NovinAccount);
            TextView lblAccount = view.FindViewById<TextView>(Resource.Id.lblAccount_NovinAccount);
            EditText txtPrecent = view.FindViewById<EditText>(Resource.Id.txtPrecent_NovinAccount);

            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblCaption, FontName = 1, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblAccount, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = txtPrecent, FontName = 0, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lstControlFont);

            lblCaption.Text = item.Caption;
            lblAccount.Text = item.BankName + " - " + item.AccountName + "\r\n" + item.IBAN;

            // A recycled row still carries the handler of its old position, so the handler is
            // removed before the new position and text are set.
            txtPrecent.TextChanged -= TxtPrecent_TextChanged;
            txtPrecent.Tag = position;
            txtPrecent.Text = item.Precent;
            txtPrecent.TextChanged += TxtPrecent_TextChanged;

            return view;
        }

        private void TxtPrecent_TextChanged(object sender, TextChangedEventArgs e)
        {
            var txtPrecent = (EditText)sender;
            lstList[(int)txtPrecent.Tag].Precent = PublicFuncs.MakeEnglishNumbers(txtPrecent.Text);
        }
    }
}
