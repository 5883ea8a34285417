// Stands in for an Entity Framework 6 provider for PostgreSQL: no served package provides one.
// The provider manifest: PostgreSQL store types (ProviderManifest.xml) and how EDM types map to them.
// Strings without a length are text, with a length varchar(n), fixed-length bpchar(n); DateTime is timestamp,
// decimal numeric(p,s), byte[] bytea ("rowversion" is the store type Code First names for a row version).
using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace EF6Npgsql
{
    public class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "PostgreSQL";

        public NpgsqlManifest() : base(Manifest())
        {
        }

        private static XmlReader Manifest()
        {
            var s = typeof(NpgsqlManifest).Assembly.GetManifestResourceStream("EF6Npgsql.ProviderManifest.xml");
            return XmlReader.Create(s);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // GetDbInformation throws for every information type, so the store schema definition
            // and mapping that EF's database-first tooling asks a provider manifest for are not
            // available here.
            throw new ProviderIncompatibleException("EF6Npgsql does not provide " + informationType);
        }

        private PrimitiveType Store(string name)
        {
            return StoreTypeNameToStorePrimitiveType[name];
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var name = storeType.EdmType.Name.ToLowerInvariant();
            var edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            switch (name)
            {
                case "text":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "varchar":
                case "bpchar":
                    Facet f;
                    if (storeType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null)
                        return TypeUsage.CreateStringTypeUsage(edm, true, name == "bpchar", (int)f.Value);
                    return TypeUsage.CreateStringTypeUsage(edm, true, name == "bpchar");
                case "numeric":
                    Facet p, sc;
                    if (storeType.Facets.TryGetValue("Precision", false, out p) && storeType.Facets.TryGetValue("Scale", false, out sc)
                        && p.Value != null && sc.Value != null)
                        return TypeUsage.CreateDecimalTypeUsage(edm, (byte)p.Value, (byte)sc.Value);
                    return TypeUsage.CreateDecimalTypeUsage(edm);
                case "bytea":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "rowversion":
                    return TypeUsage.CreateBinaryTypeUsage(edm, true, 8);
                case "timestamp":
                case "date":
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            Facet f;
            switch (kind)
            {
                case PrimitiveTypeKind.Int32: return TypeUsage.CreateDefaultTypeUsage(Store("int"));
                case PrimitiveTypeKind.Int64: return TypeUsage.CreateDefaultTypeUsage(Store("bigint"));
                case PrimitiveTypeKind.Int16:
                case PrimitiveTypeKind.Byte:
                case PrimitiveTypeKind.SByte: return TypeUsage.CreateDefaultTypeUsage(Store("smallint"));
                case PrimitiveTypeKind.Boolean: return TypeUsage.CreateDefaultTypeUsage(Store("boolean"));
                case PrimitiveTypeKind.Double: return TypeUsage.CreateDefaultTypeUsage(Store("float8"));
                case PrimitiveTypeKind.Single: return TypeUsage.CreateDefaultTypeUsage(Store("real"));
                case PrimitiveTypeKind.Guid: return TypeUsage.CreateDefaultTypeUsage(Store("uuid"));
                case PrimitiveTypeKind.DateTime: return TypeUsage.CreateDefaultTypeUsage(Store("timestamp"));
                case PrimitiveTypeKind.Decimal:
                    {
                        byte prec = 18, scale = 2;
                        if (edmType.Facets.TryGetValue("Precision", false, out f) && !f.IsUnbounded && f.Value != null) prec = (byte)f.Value;
                        if (edmType.Facets.TryGetValue("Scale", false, out f) && !f.IsUnbounded && f.Value != null) scale = (byte)f.Value;
                        return TypeUsage.CreateDecimalTypeUsage(Store("numeric"), prec, scale);
                    }
                case PrimitiveTypeKind.Binary:
                    return TypeUsage.CreateBinaryTypeUsage(Store("bytea"), false);
                case PrimitiveTypeKind.String:
                    {
                        bool fixedLen = edmType.Facets.TryGetValue("FixedLength", false, out f) && f.Value is bool b && b;
                        int? len = null;
                        if (edmType.Facets.TryGetValue("MaxLength", false, out f) && !f.IsUnbounded && f.Value != null) len = (int)f.Value;
                        if (len == null) return TypeUsage.CreateStringTypeUsage(Store("text"), true, false);
                        return TypeUsage.CreateStringTypeUsage(Store(fixedLen ? "bpchar" : "varchar"), true, fixedLen, len.Value);
                    }
                default:
                    throw new NotSupportedException("EF6Npgsql: type " + kind + " is not supported");
            }
        }
    }
}
