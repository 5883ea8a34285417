/*
 * Reloads a Partner, Roba or Kat entity from the database only if the context already tracks one
 * with that ID. Any other type throws.
 */
using System;
using System.Linq;
using FenneLia.Model;

namespace FenneLia.Helper
{
  public class DbRefresher
  {
    public static void CheckForChangesAndReload(Type t, FenneLiaEntities ctx, int id)
    {
      object o = IsInLocalCache(t, ctx, id);
      if (o != null) ctx.Entry(o).Reload();

    }
    static object IsInLocalCache(Type t, FenneLiaEntities ctx, int id)
    {
      if (t == typeof(Partner))
      {
        // Local searches only the entities the context already tracks and sends no query.
        return ctx.Partner.Local.Where(x => x.ID == id).FirstOrDefault();
      }

      if (t == typeof(Roba))
      {
        return ctx.Roba.Local.Where(x => x.ID == id).FirstOrDefault();
      }
      if (t == typeof(Kat))
      {
        return ctx.Kat.Local.Where(x => x.ID == id).FirstOrDefault();
      }

      throw new Exception("DBRefresher nepodržan tip " + t);
    }
  }
}
