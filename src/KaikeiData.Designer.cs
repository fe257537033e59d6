using System;
using System.Windows.Forms;

namespace CKaikei
{
   public class KAMOKUREC
   {
      public int kmkcod;
      public string kmknam = "";
      public int ysngak;
   }

   public class MOTOCHOREC
   {
      public byte meikbn;
      public int kmkcod;
      public DateTime hizuke;
      public int contra;
      public int dbtgak;
      public int cdtgak;
      public string tekiyo = "";
      public string aitenm = "";
      public long zandak;
   }

   public class SIWAKEREC : ICloneable
   {
      public static class FIELD_INDEX
      {
         public const int HIZUKE = 4;
      }

      public DateTime hizuke;
      public int dbtcod;
      public int cdtcod;
      public int kingak;
      public string tekiyo;
      public string aitenm;

      public SIWAKEREC()
      {
         Clear();
      }

      public void Clear()
      {
         hizuke = new DateTime(1900, 1, 1);
         dbtcod = 0;
         cdtcod = 0;
         kingak = 0;
         tekiyo = "";
         aitenm = "";
      }

      public object Clone()
      {
         return this.MemberwiseClone();
      }

      public bool Equals(SIWAKEREC rhs)
      {
         if (this.hizuke == rhs.hizuke
            && this.dbtcod == rhs.dbtcod
            && this.cdtcod == rhs.cdtcod
            && this.kingak == rhs.kingak
            && this.tekiyo == rhs.tekiyo
            && this.aitenm == rhs.aitenm
            )
            return true;
         return false;
      }
   }
}
