/*
 * Builds payment barcodes for an invoice and saves them as bitmaps in the temp folder.
 * Get2DBarCodeImage encodes the HRVHUB30 header and the payment fields into a PDF417 image, one
 * field per line, each cut to a fixed length and filtered. Get_QR_BarCodeImage encodes a check
 * link made from the JIR, the issue time and the amount into a QR code. Both return the path of
 * the written file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZXing.PDF417.Internal;

namespace FenneLia.Helper
{
  class BarCode3D
  {
    public const string QRCheckUrl = "https://porezna.gov.hr/rn";

    public string Zaglavlje { get; set; }
    public string ValutaPlacanja { get; set; }
    public decimal Iznos { get; set; }
    
    public string PL_Naziv { get; set; }
    public string PL_Adr { get; set; }
    public string PL_Sjed { get; set; }
    public string PL_IBAN { get; set; }
    public string PL_Model { get; set; }
    public string PL_Poziv { get; set; }


    public string PR_Naziv { get; set; }
    public string PR_Adr { get; set; }
    public string PR_Sjed { get; set; }
    public string PR_IBAN { get; set; }
    public string PR_Model { get; set; }
    public string PR_Poziv { get; set; }
    
    public string SifraNamjene { get; set; } 
    public string OpisPlacanja { get; set; }

    //QR
    public string JIR { get; set; }
    public DateTime Datum_Vrijeme_Izdavanja { get; set; }



    List<string> data = new List<string>();

    public BarCode3D()
    {
      Zaglavlje = "HRVHUB30";
    }
    public string Get2DBarCodeImage(int idRac)
    {
      int w = 500;
      // Dimensions(9, 9, 0, 30) fixes the symbol at nine columns and allows up to 30 rows.
      var barCodeWriter = new ZXing.BarcodeWriter
      {
        Format = ZXing.BarcodeFormat.PDF_417,
        Options = new ZXing.PDF417.PDF417EncodingOptions
        {
          Height = w / 3,
          Width = w,
          Margin = 1,
          Dimensions = new Dimensions(9, 9, 0, 30)
        }
      };
      Bitmap qrCode = barCodeWriter.Write(GetData());

      string fileName = Get2DFileName(idRac);
      qrCode.Save(fileName);
      return fileName;
    }
    public string Get_QR_BarCodeImage(int idRac)
    {
      int w = 200;
      var barCodeWriter = new ZXing.BarcodeWriter
      {
        Format = ZXing.BarcodeFormat.QR_CODE,
        Options = new ZXing.QrCode.QrCodeEncodingOptions
        {
          Height = w,
          Width = w
        }
      };
      Bitmap qrCode = barCodeWriter.Write(GetDataQR());

      string fileName = GetQRFileName(idRac);
      qrCode.Save(fileName);
      return fileName;
    }

    /// <summary>
    /// The same invoice ID and prefix always give the same path, so a later call overwrites the
    /// earlier image. The QR_ prefix keeps the two kinds of image apart.
    /// </summary>
    string CoreFileName(int idRac, string prefix = "")
    {
      return Path.GetTempPath() + prefix + idRac.ToString()+".bmp";
    }
    public string Get2DFileName(int idRac)
    {
      return CoreFileName(idRac,"");
    }

    public string GetQRFileName(int idRac)
    {
      return CoreFileName(idRac, "QR_");
    }

    //Od xy do xy
    static Bitmap CropImage(Image img, Rectangle cropArea)
    {
      // Copies the image into a new bitmap and clones the given rectangle in the same pixel
      // format.
      Bitmap bmpImage = new Bitmap(img);
      return bmpImage.Clone(cropArea, bmpImage.PixelFormat);
    }

    //obavezno mora imati prefix HR
    private string Model(string mod)
    {
      // Null gives an empty field with no prefix. Otherwise every "HR" is removed after
      // upper-casing and one is put in front, so "hr01" and "01" both give "HR01".
      if (mod == null) return "";
      return "HR" + mod.ToUpper().Replace("HR", "");
    }


    private void Add(string s, int len)
    {
      data.Add(MK.Utility.Util.TrimToLen(s, len));
    }

    private string GetData()
    {
      data.Clear();
      Add(Zaglavlje, 8);
      Add(ValutaPlacanja, 3); // HRK

      //sredi izna u dok ima zarez nakon sta brise i tocku
      string ip = Iznos.ToString("0000000000000.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
      // The amount is written with thirteen integer digits and two decimals, and the point is
      // removed: 123.45 becomes "000000000012345", 15 characters.
      Add(ip, 15);
      Add(PL_Naziv, 30);
      Add(PL_Adr, 27);
      Add(PL_Sjed, 27);
      Add(PR_Naziv, 25);
      Add(PR_Adr, 25);
      Add(PR_Sjed, 25);
      Add(PR_IBAN, 21);
      Add(Model(PR_Model), 4);
      Add(PR_Poziv, 22);
      Add(SifraNamjene, 4);
      Add(OpisPlacanja, 35);
      StringBuilder sb = new StringBuilder();

      //Provjeri da nema special znakova
      foreach (string s in data)
      {
        string newString = "";
        foreach (char c in s)
        {

          // Characters that IsAllowedChars rejects are dropped, not replaced.
          if (Validation.FenneLiaVal.IsAllowedChars(c))
          {
            newString += c;
          }
        }
        sb.Append(newString);
        // Every field ends with a newline, an empty one and the last one included, so each field
        // keeps its line position in the payload.
        sb.Append("\n");
      }

      // Upper-cases the whole payload and maps the Croatian diacritics to plain letters before
      // re-encoding.
      byte[] bytes = Encoding.Default.GetBytes(ReplaceDiacritics(sb.ToString()));
      return Encoding.UTF8.GetString(bytes);
    }

    private string GetDataQR()
    {
      //default decimal iz baze (#.00)
      string izn = Iznos.ToString("#.00").Replace(",", "").Replace(".", "");
      // The amount uses the current culture's "#.00" format with separators stripped, so 123.45
      // gives "12345" and 0.5 gives "50". The issue time is written as yyyyMMdd_HHmm.
      String sb = $"{QRCheckUrl}?jir={JIR}&datv={Datum_Vrijeme_Izdavanja:yyyyMMdd_HHmm}&izn={izn}";
      byte[] bytes = Encoding.Default.GetBytes(sb);
      return Encoding.UTF8.GetString(bytes);
    }

    private string ReplaceDiacritics(string s)
    {
      return s
        .ToUpper()
        .Replace("Š", "S")
        .Replace("Ž", "Z")
        .Replace("Đ", "D")
        .Replace("Č", "C")
        .Replace("Ć", "C");
    }
  }
}
