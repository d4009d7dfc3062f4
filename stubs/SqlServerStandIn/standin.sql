-- SQL Server stand-in over PostgreSQL: the SQL Server built-ins that the project's T-SQL uses and
-- PostgreSQL lacks. scripts/db.sh runs this once, as the database owner, when it creates the database.

-- dbo.f_* objects resolve through the search path; SQL Server's own names come before pg_catalog's.
create schema if not exists dbo;
do $$ begin
  execute format('alter database %I set search_path = public, dbo, pg_catalog', current_database());
end $$;
set search_path = public, dbo, pg_catalog;

-- Column types that the code's CREATE TABLE uses (DbHelp.GetColumnDefine).
create domain datetime as timestamp;
create domain image as bytea;

-- isnull(a, b): b when a is null.
create function isnull(anycompatible, anycompatible) returns anycompatible
  language sql immutable as 'select coalesce($1, $2)';

-- String concatenation with +; numeric + keeps its own operators, chosen by the argument types.
create operator + (leftarg = text, rightarg = text, function = textcat);

-- newid(): a new GUID as text, upper case as SQL Server shows it.
create function newid() returns varchar
  language sql volatile as 'select upper(gen_random_uuid()::text)::varchar';

-- left/right on a number take its digits, as SQL Server converts the number to text first.
create function left(numeric, integer) returns text
  language sql immutable as 'select pg_catalog.left($1::text, $2)';
create function right(numeric, integer) returns text
  language sql immutable as 'select pg_catalog.right($1::text, $2)';

-- len(s): the length without trailing blanks, as SQL Server counts it (audit conditions use it).
create function len(text) returns integer
  language sql immutable as 'select length(rtrim($1))';

-- count(*) returns int, as in SQL Server (the code unboxes it with (int)).
create aggregate count(*) (sfunc = int4inc, stype = integer, initcond = '0',
  combinefunc = int4pl, parallel = safe);

-- LIKE on a number matches the number's text, as SQL Server converts it first; so do NOT LIKE and
-- the SIMILAR TO the rewrite makes of a LIKE with [..] classes. Integers reach these through numeric.
create function like_number(numeric, text) returns boolean
  language sql immutable as 'select $1::text like $2';
create function not_like_number(numeric, text) returns boolean
  language sql immutable as 'select $1::text not like $2';
create function similar_number(numeric, text) returns boolean
  language sql immutable as 'select $1::text ~ $2';
create function not_similar_number(numeric, text) returns boolean
  language sql immutable as 'select $1::text !~ $2';
create operator ~~ (leftarg = numeric, rightarg = text, function = like_number);
create operator !~~ (leftarg = numeric, rightarg = text, function = not_like_number);
create operator ~ (leftarg = numeric, rightarg = text, function = similar_number);
create operator !~ (leftarg = numeric, rightarg = text, function = not_similar_number);
