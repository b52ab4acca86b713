/* Stand-in for the gl2ps 1.2 library that src/gl2ps binds with DllImport("gl2ps"). Built into
 * libgl2ps.so beside PhylloTree.exe, it adds gl2psOpenFile and gl2psCloseFile, which no served
 * gl2ps has, and hands gl2psBeginPage on to Debian's gl2ps 1.4 with the output format renumbered
 * from 1.2's (PS 1, EPS 2, TEX 3, PDF 4) to 1.4's (PS 0, EPS 1, TEX 2, PDF 3). Every other gl2ps
 * call goes straight to Debian's library, which this one is linked against. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <gl2ps.h>

FILE *gl2psOpenFile(const char *fileName)
{
  return fopen(fileName, "wb");
}

void gl2psCloseFile(FILE *file)
{
  if(file) fclose(file);
}

GLint gl2psBeginPage(const char *title, const char *producer,
                     GLint viewport[4], GLint format, GLint sort,
                     GLint options, GLint colormode,
                     GLint colorsize, GL2PSrgba *colormap,
                     GLint nr, GLint ng, GLint nb, GLint buffersize,
                     FILE *stream, const char *filename)
{
  typedef GLint (*BeginPage)(const char *, const char *, GLint *, GLint, GLint, GLint, GLint,
                             GLint, GL2PSrgba *, GLint, GLint, GLint, GLint, FILE *, const char *);
  BeginPage next = (BeginPage)dlsym(RTLD_NEXT, "gl2psBeginPage");
  return next(title, producer, viewport, format - 1, sort, options, colormode, colorsize,
              colormap, nr, ng, nb, buffersize, stream, filename);
}
