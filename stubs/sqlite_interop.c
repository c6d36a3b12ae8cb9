/* Stand-in for the *_interop and interop_* functions of System.Data.SQLite's native SQLite.Interop
 * library, which is shipped only for x86-64: written from the P/Invoke signatures of the managed
 * System.Data.SQLite.dll, on top of the system's libsqlite3. sqlite-interop.sh builds it into bin/. */
#include <sqlite3.h>
#include <string.h>

static int len8(const char *s) { return s ? (int)strlen(s) : 0; }
static int len16(const void *s)
{
    const unsigned short *p = s;
    int n = 0;
    if (p) while (p[n]) n++;
    return n * 2;
}

/* Each returns a string and its length in bytes through len. */
#define TEXT_OF_COLUMN(name, fn, lenfn) \
    const void *name(sqlite3_stmt *stmt, int i, int *len) { const void *s = fn(stmt, i); *len = lenfn(s); return s; }
TEXT_OF_COLUMN(sqlite3_bind_parameter_name_interop, sqlite3_bind_parameter_name, len8)
TEXT_OF_COLUMN(sqlite3_column_database_name_interop, sqlite3_column_database_name, len8)
TEXT_OF_COLUMN(sqlite3_column_database_name16_interop, sqlite3_column_database_name16, len16)
TEXT_OF_COLUMN(sqlite3_column_decltype_interop, sqlite3_column_decltype, len8)
TEXT_OF_COLUMN(sqlite3_column_decltype16_interop, sqlite3_column_decltype16, len16)
TEXT_OF_COLUMN(sqlite3_column_name_interop, sqlite3_column_name, len8)
TEXT_OF_COLUMN(sqlite3_column_name16_interop, sqlite3_column_name16, len16)
TEXT_OF_COLUMN(sqlite3_column_origin_name_interop, sqlite3_column_origin_name, len8)
TEXT_OF_COLUMN(sqlite3_column_origin_name16_interop, sqlite3_column_origin_name16, len16)
TEXT_OF_COLUMN(sqlite3_column_table_name_interop, sqlite3_column_table_name, len8)
TEXT_OF_COLUMN(sqlite3_column_table_name16_interop, sqlite3_column_table_name16, len16)

const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *s = sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return s;
}

const void *sqlite3_column_text16_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const void *s = sqlite3_column_text16(stmt, i);
    *len = sqlite3_column_bytes16(stmt, i);
    return s;
}

const unsigned char *sqlite3_value_text_interop(sqlite3_value *v, int *len)
{
    const unsigned char *s = sqlite3_value_text(v);
    *len = sqlite3_value_bytes(v);
    return s;
}

const void *sqlite3_value_text16_interop(sqlite3_value *v, int *len)
{
    const void *s = sqlite3_value_text16(v);
    *len = sqlite3_value_bytes16(v);
    return s;
}

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{
    const char *s = sqlite3_errmsg(db);
    *len = len8(s);
    return s;
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int nbytes, sqlite3_stmt **stmt, const char **tail, int *len)
{
    int rc = sqlite3_prepare_v2(db, sql, nbytes, stmt, tail);
    *len = len8(*tail);
    return rc;
}

int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *dbName, const char *table, const char *column,
    const char **dataType, const char **collSeq, int *notNull, int *primaryKey, int *autoInc, int *dtLen, int *csLen)
{
    int rc = sqlite3_table_column_metadata(db, dbName, table, column, dataType, collSeq, notNull, primaryKey, autoInc);
    *dtLen = len8(*dataType);
    *csLen = len8(*collSeq);
    return rc;
}

int sqlite3_malloc_size_interop(void *p) { return (int)sqlite3_msize(p); }
const char *interop_libversion(void) { return sqlite3_libversion(); }
const char *interop_sourceid(void) { return sqlite3_sourceid(); }
int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
const char *interop_compileoption_get(int i) { return sqlite3_compileoption_get(i); }

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
int sqlite3_backup_finish_interop(sqlite3_backup *backup) { return sqlite3_backup_finish(backup); }
int sqlite3_blob_close_interop(sqlite3_blob *blob) { return sqlite3_blob_close(blob); }

int sqlite3_create_function_interop(sqlite3 *db, const char *name, int nArgs, int textRep, void *user,
    void (*func)(sqlite3_context *, int, sqlite3_value **), void (*step)(sqlite3_context *, int, sqlite3_value **),
    void (*final)(sqlite3_context *), int needCollSeq)
{
    return sqlite3_create_function(db, name, nArgs, textRep, user, func, step, final);
}

/* The rows changed by the last INSERT, UPDATE or DELETE: the EF6 provider's statements ask for it. */
static void last_rows_affected(sqlite3_context *context, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(context, sqlite3_changes(sqlite3_context_db_handle(context)));
}

int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, vfs && *vfs ? vfs : 0);
    if (rc == SQLITE_OK)
        sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

int sqlite3_open16_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    return sqlite3_open_interop(filename, vfs, flags, extFuncs, db);
}

/* The collating sequence of a function's call is internal to SQLite: none is reported. */
const char *sqlite3_context_collseq_interop(sqlite3_context *context, int *type, int *enc, int *len)
{
    *type = *enc = *len = 0;
    return 0;
}

int sqlite3_context_collcompare_interop(sqlite3_context *context, const void *p1, int l1, const void *p2, int l2)
{
    int c = memcmp(p1, p2, l1 < l2 ? l1 : l2);
    return c ? c : l1 - l2;
}

/* B-tree cursors and index details are internal to SQLite: these answer that they are not available. */
int sqlite3_cursor_rowid_interop(sqlite3_stmt *stmt, int cursor, sqlite3_int64 *rowid) { return SQLITE_ERROR; }
int sqlite3_table_cursor_interop(sqlite3_stmt *stmt, int db, int tableRootPage) { return -1; }
int sqlite3_index_column_info_interop(sqlite3 *db, const char *dbName, const char *index, const char *column,
    int *sortMode, int *onError, const char **collSeq, int *colllen)
{
    return SQLITE_ERROR;
}
