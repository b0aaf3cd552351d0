/* ExcelOdbc: a stand-in for Microsoft's Excel ODBC driver ("Microsoft Excel Driver (*.xls)"), which can't
 * be had here. A unixODBC driver that reads .xls files through FreeXL and answers just what the program's
 * Excel upload screens (frmJobExcelUpload, frmMachineUpload) send through Mono's System.Data.Odbc:
 *   connect with "Driver={...};DriverId=790;Dbq=<file>;"   and   SELECT [DISTINCT] col, ... FROM [Sheet$]
 * The first row of the sheet holds the column names. As in Excel's driver, a column whose cells are all
 * numbers is a DOUBLE, one whose cells are all dates or times a TIMESTAMP (a time alone on 1899-12-30),
 * and any other a VARCHAR (numbers written as text); an empty cell is NULL. Only the ODBC calls that the
 * driver manager passes on for those screens are here (it answers the attribute calls itself); a missing
 * file, sheet or column is an error that the screens show. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <sql.h>
#include <sqlext.h>
#include <freexl.h>

#define MAXCOL 64

typedef struct { char state[6]; char msg[300]; } Diag;   /* first in every handle */
typedef struct { Diag d; const void *xls; } Dbc;
typedef struct {
  Diag d; Dbc *dbc;
  unsigned short sheet, col[MAXCOL]; int ncol; char name[MAXCOL][64]; SQLSMALLINT type[MAXCOL];
  unsigned *rows, nrow, cur;   /* the sheet's row numbers in the result; cur counts the rows fetched */
  int gcol; SQLLEN goff;       /* SQLGetData in parts: the column and the bytes given, -1 when all given */
} Stmt;

static SQLRETURN fail(void *h, const char *state, const char *fmt, const char *arg)
{
  Diag *d = h;
  strcpy(d->state, state);
  snprintf(d->msg, sizeof d->msg, fmt, arg);
  return SQL_ERROR;
}

SQLRETURN SQL_API SQLAllocHandle(SQLSMALLINT type, SQLHANDLE in, SQLHANDLE *out)
{
  *out = calloc(1, type == SQL_HANDLE_STMT ? sizeof(Stmt) : sizeof(Dbc));
  if (type == SQL_HANDLE_STMT) ((Stmt *)*out)->dbc = in;
  return SQL_SUCCESS;
}

static void closecursor(Stmt *s)
{
  free(s->rows);
  s->rows = NULL; s->nrow = s->cur = 0; s->ncol = 0;
  s->d.state[0] = 0;
}

SQLRETURN SQL_API SQLFreeHandle(SQLSMALLINT type, SQLHANDLE h)
{
  if (type == SQL_HANDLE_STMT) closecursor(h);
  if (type == SQL_HANDLE_DBC && ((Dbc *)h)->xls) freexl_close(((Dbc *)h)->xls);
  free(h);
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFreeStmt(SQLHSTMT h, SQLUSMALLINT option)
{
  if (option == SQL_CLOSE) closecursor(h);
  return SQL_SUCCESS;
}

/* The driver manager asks which ODBC version the driver keeps: 3, so that it passes ODBC 3 calls on as they are. */
SQLRETURN SQL_API SQLGetInfo(SQLHDBC h, SQLUSMALLINT type, SQLPOINTER out, SQLSMALLINT max, SQLSMALLINT *len)
{
  if (type != SQL_DRIVER_ODBC_VER) return fail(h, "HY096", "[ExcelOdbc] information type %s not given", "asked");
  if (out && max > 0) snprintf(out, max, "03.00");
  if (len) *len = 5;
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC h, SQLHWND w, SQLCHAR *in, SQLSMALLINT inlen, SQLCHAR *out,
                                   SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
  Dbc *c = h;
  char s[1024], *p, *e;
  snprintf(s, sizeof s, "%.*s", inlen == SQL_NTS ? (int)strlen((char *)in) : inlen, (char *)in);
  if (out && outmax > 0) snprintf((char *)out, outmax, "%s", s);
  if (outlen) *outlen = strlen(s);
  if (!(p = strcasestr(s, "DBQ="))) return fail(c, "08001", "[ExcelOdbc] no Dbq= (the .xls file) in the connection string%s", "");
  p += 4;
  if ((e = strchr(p, ';'))) *e = 0;
  if (freexl_open(p, &c->xls) != FREEXL_OK) {
    c->xls = NULL;
    return fail(c, "08001", "[ExcelOdbc] '%s' is not an .xls file that can be opened", p);
  }
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLDisconnect(SQLHDBC h)
{
  Dbc *c = h;
  if (c->xls) freexl_close(c->xls);
  c->xls = NULL;
  return SQL_SUCCESS;
}

/* A cell of the statement's sheet; 0 when it is empty. */
static int cell(Stmt *s, unsigned row, int col, FreeXL_CellValue *v)
{
  freexl_select_active_worksheet(s->dbc->xls, s->sheet);
  if (freexl_get_cell_value(s->dbc->xls, row, s->col[col], v) != FREEXL_OK) v->type = FREEXL_CELL_NULL;
  return v->type != FREEXL_CELL_NULL;
}

/* A cell as text (a number as %.15g, a date as FreeXL writes it); NULL when it is empty. */
static const char *text(Stmt *s, unsigned row, int col, char *buf)
{
  FreeXL_CellValue v;
  if (!cell(s, row, col, &v)) return NULL;
  if (v.type == FREEXL_CELL_INT) sprintf(buf, "%d", v.value.int_value);
  else if (v.type == FREEXL_CELL_DOUBLE) sprintf(buf, "%.15g", v.value.double_value);
  else return v.value.text_value;
  return buf;
}

/* For DISTINCT: two sheet rows alike in every column of the result (text in any case, as Excel's driver compares it). */
static int same(Stmt *s, unsigned a, unsigned b)
{
  char ba[32], bb[32];
  for (int c = 0; c < s->ncol; c++) {
    const char *x = text(s, a, c, ba), *y = text(s, b, c, bb);
    if (x ? !y || strcasecmp(x, y) : !!y) return 0;
  }
  return 1;
}

static char *trim(char *p)
{
  char *e = p + strlen(p);
  while (isspace((unsigned char)*p)) p++;
  while (e > p && isspace((unsigned char)e[-1])) *--e = 0;
  return p;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT h, SQLCHAR *sql, SQLINTEGER len)
{
  Stmt *s = h;
  const void *x = s->dbc->xls;
  char q[4096], head[256], *p, *from, *sheet, *end, *tok, buf[32];
  unsigned i, n, rows;
  unsigned short cols;
  int distinct;
  closecursor(s);
  snprintf(q, sizeof q, "%.*s", len == SQL_NTS ? (int)strlen((char *)sql) : (int)len, (char *)sql);
  p = trim(q);
  if (strncasecmp(p, "SELECT", 6) || !(from = strcasestr(p, " FROM ")) || !(sheet = strchr(from, '['))
      || !(end = strstr(sheet, "$]")))
    return fail(s, "42000", "[ExcelOdbc] only SELECT [DISTINCT] columns FROM [Sheet$] is answered: %s", p);
  *from = 0; *end = 0; sheet++;
  p = trim(p + 6);
  if ((distinct = !strncasecmp(p, "DISTINCT", 8) && isspace((unsigned char)p[8]))) p += 8;

  freexl_get_info(x, FREEXL_BIFF_SHEET_COUNT, &n);
  for (i = 0; i < n; i++) {
    const char *name;
    if (freexl_get_worksheet_name(x, i, &name) == FREEXL_OK && !strcasecmp(name, sheet)) break;
  }
  if (i == n) return fail(s, "42S02", "[ExcelOdbc] the file has no sheet '%s'", sheet);
  s->sheet = i;
  freexl_select_active_worksheet(x, s->sheet);
  freexl_worksheet_dimensions(x, &rows, &cols);

  /* each column: where the first row names it, and its type from the cells under it */
  for (tok = strtok(p, ","); tok; tok = strtok(NULL, ",")) {
    int c = s->ncol;
    const char *t;
    if (c == MAXCOL) return fail(s, "42000", "[ExcelOdbc] more columns than %s", "64");
    snprintf(s->name[c], sizeof s->name[c], "%s", trim(tok));
    s->ncol = c + 1;
    for (s->col[c] = 0; s->col[c] < cols; s->col[c]++) {
      if ((t = text(s, 0, c, buf)) && (snprintf(head, sizeof head, "%s", t), !strcasecmp(trim(head), s->name[c]))) break;
    }
    if (s->col[c] == cols) {
      closecursor(s);
      return fail(s, "42S22", "[ExcelOdbc] the sheet has no column '%s'", s->name[c]);
    }
    s->type[c] = 0;
    for (i = 1; i < rows; i++) {
      FreeXL_CellValue v;
      SQLSMALLINT type;
      if (!cell(s, i, c, &v)) continue;
      type = v.type == FREEXL_CELL_INT || v.type == FREEXL_CELL_DOUBLE ? SQL_DOUBLE
        : v.type == FREEXL_CELL_DATE || v.type == FREEXL_CELL_DATETIME || v.type == FREEXL_CELL_TIME ? SQL_TYPE_TIMESTAMP
        : SQL_VARCHAR;
      s->type[c] = !s->type[c] || s->type[c] == type ? type : SQL_VARCHAR;
    }
    if (!s->type[c]) s->type[c] = SQL_VARCHAR;
  }

  s->rows = malloc(sizeof(unsigned) * (rows ? rows : 1));
  for (i = 1; i < rows; i++) {
    unsigned k = 0;
    while (distinct && k < s->nrow && !same(s, s->rows[k], i)) k++;
    if (!distinct || k == s->nrow) s->rows[s->nrow++] = i;
  }
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLRowCount(SQLHSTMT h, SQLLEN *n) { *n = -1; return SQL_SUCCESS; }
SQLRETURN SQL_API SQLMoreResults(SQLHSTMT h) { return SQL_NO_DATA; }
SQLRETURN SQL_API SQLNumResultCols(SQLHSTMT h, SQLSMALLINT *n) { *n = ((Stmt *)h)->ncol; return SQL_SUCCESS; }

/* The name and the type of a column: what System.Data.Odbc asks to make the DataTable's columns. */
SQLRETURN SQL_API SQLColAttribute(SQLHSTMT h, SQLUSMALLINT col, SQLUSMALLINT field, SQLPOINTER out, SQLSMALLINT max,
                                  SQLSMALLINT *len, SQLLEN *num)
{
  Stmt *s = h;
  if (col < 1 || col > s->ncol) return fail(s, "07009", "[ExcelOdbc] no column %s", "of that number");
  if (field == SQL_DESC_CONCISE_TYPE) *num = s->type[col - 1];
  else if (field == SQL_DESC_NAME) {
    if (out && max > 0) snprintf(out, max, "%s", s->name[col - 1]);
    if (len) *len = strlen(s->name[col - 1]);
  }
  else return fail(s, "HY091", "[ExcelOdbc] column field %s not given", "asked");
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLFetch(SQLHSTMT h)
{
  Stmt *s = h;
  if (s->cur >= s->nrow) return SQL_NO_DATA;
  s->cur++;
  s->gcol = 0;
  return SQL_SUCCESS;
}

/* Gives the len bytes at p from where the last call for this column stopped, as SQLGetData does in parts. */
static SQLRETURN part(Stmt *s, const char *p, SQLLEN len, SQLPOINTER out, SQLLEN max, SQLLEN *ind, int zero)
{
  SQLLEN n = len - s->goff, room = max - zero < 0 ? 0 : (max - zero) & ~(SQLLEN)(zero - 1);
  *ind = n;
  if (n > room) n = room;
  memcpy(out, p + s->goff, n);
  memset((char *)out + n, 0, zero);
  if (n == *ind) { s->goff = -1; return SQL_SUCCESS; }
  s->goff += n;
  strcpy(s->d.state, "01004");
  strcpy(s->d.msg, "[ExcelOdbc] string data, right truncated");
  return SQL_SUCCESS_WITH_INFO;
}

/* A cell of the fetched row as System.Data.Odbc asks for it: a DOUBLE as a double, a TIMESTAMP as a
   timestamp, a VARCHAR as UTF-16 text (unixODBC's SQLWCHAR). */
SQLRETURN SQL_API SQLGetData(SQLHSTMT h, SQLUSMALLINT col, SQLSMALLINT ctype, SQLPOINTER out, SQLLEN max, SQLLEN *ind)
{
  Stmt *s = h;
  FreeXL_CellValue v;
  char buf[32];
  const char *t;
  unsigned row;
  if (col < 1 || col > s->ncol || s->cur < 1) return fail(s, "07009", "[ExcelOdbc] no column %s", "of that number");
  row = s->rows[s->cur - 1];
  if (s->gcol != col) { s->gcol = col; s->goff = 0; }
  else if (s->goff < 0) return SQL_NO_DATA;
  col--;
  if (!cell(s, row, col, &v)) { *ind = SQL_NULL_DATA; s->goff = -1; return SQL_SUCCESS; }
  t = text(s, row, col, buf);
  if (ctype == SQL_C_WCHAR) {
    SQLWCHAR w[2048];
    SQLLEN n = 0;
    const unsigned char *u = (const unsigned char *)t;
    while (*u && n < 2046) {
      unsigned c = *u++, k = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
      c &= k ? 0x3F >> k : 0x7F;
      while (k-- && (*u & 0xC0) == 0x80) c = c << 6 | (*u++ & 0x3F);
      if (c >= 0x10000) { c -= 0x10000; w[n++] = 0xD800 | c >> 10; c = 0xDC00 | (c & 0x3FF); }
      w[n++] = c;
    }
    return part(s, (char *)w, n * sizeof(SQLWCHAR), out, max, ind, sizeof(SQLWCHAR));
  }
  if (ctype == SQL_C_DOUBLE) {
    *(double *)out = v.type == FREEXL_CELL_INT ? v.value.int_value : v.type == FREEXL_CELL_DOUBLE ? v.value.double_value : strtod(t, NULL);
    *ind = sizeof(double);
  }
  else if (ctype == SQL_C_TYPE_TIMESTAMP) {
    SQL_TIMESTAMP_STRUCT *ts = out;
    int y = 1899, mo = 12, d = 30, hh = 0, mi = 0, ss = 0;
    if (v.type == FREEXL_CELL_TIME) sscanf(t, "%d:%d:%d", &hh, &mi, &ss);
    else sscanf(t, "%d-%d-%d %d:%d:%d", &y, &mo, &d, &hh, &mi, &ss);
    memset(ts, 0, sizeof *ts);
    ts->year = y; ts->month = mo; ts->day = d; ts->hour = hh; ts->minute = mi; ts->second = ss;
    *ind = sizeof *ts;
  }
  else return fail(s, "HY003", "[ExcelOdbc] C type %s not given", "asked");
  s->goff = -1;
  return SQL_SUCCESS;
}

SQLRETURN SQL_API SQLGetDiagRec(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLCHAR *state, SQLINTEGER *native,
                                SQLCHAR *msg, SQLSMALLINT max, SQLSMALLINT *len)
{
  Diag *d = h;
  if (rec != 1 || !d->state[0]) return SQL_NO_DATA;
  if (state) strcpy((char *)state, d->state);
  if (native) *native = 0;
  if (msg && max > 0) snprintf((char *)msg, max, "%s", d->msg);
  if (len) *len = strlen(d->msg);
  return SQL_SUCCESS;
}

/* The driver manager asks for the SQLSTATE of a statement's error this way too. */
SQLRETURN SQL_API SQLGetDiagField(SQLSMALLINT type, SQLHANDLE h, SQLSMALLINT rec, SQLSMALLINT field, SQLPOINTER out,
                                  SQLSMALLINT max, SQLSMALLINT *len)
{
  Diag *d = h;
  if (rec != 1 || !d->state[0] || field != SQL_DIAG_SQLSTATE) return SQL_NO_DATA;
  if (out && max > 0) snprintf(out, max, "%s", d->state);
  if (len) *len = strlen(d->state);
  return SQL_SUCCESS;
}
