-- No schema change from 1.5.0.12 to 1.5.0.13.
SELECT COUNT(*) FROM Version;
